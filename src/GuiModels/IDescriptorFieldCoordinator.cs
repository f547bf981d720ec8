namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Coordinates a descriptor combo field with its proxy.
    /// </summary>
    public interface IDescriptorFieldCoordinator : ITextFieldCoordinator
    {
        IDescriptorProxy Proxy { get; set; }
    }
}
