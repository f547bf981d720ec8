namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Coordinates a string text field with its proxy.
    /// </summary>
    public interface IStringTextFieldCoordinator : ITextFieldCoordinator
    {
        IStringProxy Proxy { get; set; }
    }
}
