namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// The owner's side of a numeric proxy: announcing that the value behind it has changed.
    /// </summary>
    public interface INumericProxyManip
    {
        void AssertValueChange();
    }
}
