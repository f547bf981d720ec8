namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// The target of the host's Edit menu, handed over with each EditMenuChangeRequest. Select
    /// carries out the Select item: a panel presses its focused button, a field control takes
    /// the focus (Control.Select). The clipboard items act on the focused control itself.
    /// </summary>
    public interface IEditMenu
    {
        void Select();
    }
}
