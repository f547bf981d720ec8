namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// sender is the object that raised the event; ParamEditor passes itself.
    /// </summary>
    public delegate void ParamEditEventHandler(object sender, ParamEditEventArgs e);
}
