namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Implemented by editors and views that report failures through a messenger.
    /// </summary>
    public interface IMessaging
    {
        void SetMessenger(IMessenger messenger);
    }
}
