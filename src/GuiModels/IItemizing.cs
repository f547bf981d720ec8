namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Implemented by editors and views that hand an itemizer on to their fields.
    /// </summary>
    public interface IItemizing
    {
        void SetItemizer(IItemizer itemizer);
    }
}
