namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Raised to move the selection one place; e.Direction tells which way.
    /// </summary>
    public delegate void ParamEditSortEventHandler(object sender, ParamEditSortEventArgs e);
}
