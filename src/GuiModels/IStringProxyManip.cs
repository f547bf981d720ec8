namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// The owner's side of a string proxy: announcing that the value behind it has changed.
    /// </summary>
    public interface IStringProxyManip
    {
        void AssertValueChange();
    }
}
