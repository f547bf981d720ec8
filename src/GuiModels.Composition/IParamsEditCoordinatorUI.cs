namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// The pane of buttons that edits a parameter collection.
    /// </summary>
    public interface IParamsEditCoordinatorUI
    {
        bool Enabled { get; set; }

        /// <summary>
        /// Asks to add an item.
        /// </summary>
        event ParamEditEventHandler AddItem;
    }
}
