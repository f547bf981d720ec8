using System;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Coordinates the sign toggle beside a numeric field with its polarity proxy.
    /// </summary>
    public interface IPolarityFieldCoordinator
    {
        IPolarityProxy Proxy { get; set; }

        /// <summary>Raised after the user changed the limitation through the toggle.</summary>
        event EventHandler PolarityChanged;

        /// <summary>Reads the proxy again and shows it on the toggle.</summary>
        void AssertValueChange();
    }
}
