namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Where a folder's content lies from its header, and in which direction a folder pane
    /// stacks its folders. Down: content under the header; folders from the top down.
    /// </summary>
    public enum FolderExpandDirection
    {
        Down
    }
}
