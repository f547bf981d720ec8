using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// GUI for choosing one of an indexed set of data.
    /// </summary>
    public interface IDataSelectorUI
    {
        /// <summary>
        /// Number of data to choose from.
        /// </summary>
        int Count { get; set; }

        /// <summary>
        /// Index chosen.
        /// </summary>
        int Selected { get; set; }

        /// <summary>
        /// Raised when the user chooses another index.
        /// </summary>
        event EventHandler SelectChanged;
    }
}
