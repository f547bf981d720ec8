using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// What a descriptor field reads and writes: the chosen descriptor out of a candidate set.
    /// </summary>
    public interface IDescriptorProxy
    {
        IDescriptor GetValue();
        void SetValue(IDescriptor value);

        /// <summary>The text to show instead of the value's name, or null to show the name.</summary>
        string GetScript();

        /// <summary>Sets the value from a typed text that names no candidate; throws FormatException when the proxy takes no scripts.</summary>
        void SetScript(string script);

        /// <summary>The descriptors to choose from; null when there are none.</summary>
        IDescriptorSet GetCandidates();

        event EventHandler ValueChangeAsserted;
        event EventHandler CandidatesChangeAsserted;
    }
}
