using System;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Raised when a text typed into a numeric field is neither a number nor an accepted script.
    /// </summary>
    public class NotNumericInputException : Exception
    {
        public NotNumericInputException()
            : base("The input is not a valid numeric value.")
        {
        }
    }
}
