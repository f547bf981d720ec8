namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Asks the host to set its Edit menu to list (one of the MenuStateList tables) and to send
    /// the menu's commands to menu.
    /// </summary>
    public delegate void EditMenuChangeRequestEventHandler(int[] list, IEditMenu menu);
}
