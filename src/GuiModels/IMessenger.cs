using System;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Tells the user about a failure that the code has caught and will not rethrow.
    /// </summary>
    public interface IMessenger
    {
        void Notify(Exception exception);
    }
}
