namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A control whose parts an IndentedControlFlowLayoutPanel lines up: indents[0] for the
    /// label, indents[1] for the field.
    /// </summary>
    internal interface IIndentedControl
    {
        void SetIndents(int[] indents);
    }
}
