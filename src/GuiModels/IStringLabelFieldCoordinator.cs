namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Coordinates a read-only string label with its proxy.
    /// </summary>
    public interface IStringLabelFieldCoordinator
    {
        IStringReadProxy Proxy { get; set; }
    }
}
