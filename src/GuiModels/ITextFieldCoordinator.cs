using System;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// What every field coordinator offers: the change event, the itemizer and messenger it is
    /// given, and applying the field's pending text now.
    /// </summary>
    public interface ITextFieldCoordinator
    {
        /// <summary>Raised after the proxy has taken a value from the field.</summary>
        event EventHandler ValueChanged;

        IItemizer Itemizer { get; set; }

        /// <summary>Where refused input is reported; null reports nothing.</summary>
        IMessenger Messenger { get; set; }

        /// <summary>Hands a typed but not yet applied text to the proxy.</summary>
        void ValidateField();
    }
}
