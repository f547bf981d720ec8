using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// What a numeric field reads and writes: the value, its script form, its unit and candidates.
    /// </summary>
    public interface INumericProxy
    {
        /// <summary>The stepper for wheel turns; null means the default stepping.</summary>
        INumericValueStepper Stepper { get; set; }

        /// <summary>The unit shown after the value; empty when the value has none.</summary>
        string Unit { get; }

        IQualifiedDouble GetValue();
        void SetValue(IQualifiedDouble value);

        /// <summary>The text to show instead of the value, or null to show the value.</summary>
        string GetScript();

        /// <summary>Sets the value from a text that is not a number; throws NotNumericInputException when the proxy takes no scripts.</summary>
        void SetScript(string script);

        /// <summary>The values offered for choice; empty when there are none.</summary>
        IQualifiedDouble[] GetCandidates();

        /// <summary>Tells the fields showing this proxy to read it again.</summary>
        void AssertValueChange();

        event EventHandler ValueChangeAsserted;
    }
}
