namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// The itemizer that shows nothing. Editors start with it so they never hold a null
    /// itemizer before the host sets its own.
    /// </summary>
    public class ItemizerBase : IItemizer
    {
    }
}
