namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// How a folder pane scrolls folders that do not fit. Vertical: a vertical scroll bar
    /// appears when the folders are taller than the pane; nothing scrolls sideways.
    /// </summary>
    public enum FolderPaneAutoScrollMode
    {
        Vertical
    }
}
