namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Receives the itemized state of the edits made in the fields, to show it to the user.
    /// Field coordinators and editors only pass it along; no member is called in this module.
    /// </summary>
    public interface IItemizer
    {
    }
}
