using System;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// What a string field reads and writes.
    /// </summary>
    public interface IStringProxy
    {
        /// <summary>The text to show: the script when the proxy has one, else the value.</summary>
        string GetText();

        /// <summary>Takes a typed text: as script when the proxy takes scripts, else as the value.</summary>
        void SetText(string text);

        /// <summary>The texts offered while typing; empty when there are none.</summary>
        string[] GetCandidates();

        event EventHandler ValueChangeAsserted;
    }
}
