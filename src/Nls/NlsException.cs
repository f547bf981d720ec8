using System;

namespace Agilent.B1500.Nls
{
    /// <summary>
    /// An error whose message is meant for the user, in the user's language.
    /// </summary>
    public class NlsException : Exception
    {
        public NlsException(string message)
            : base(message)
        {
        }

        public NlsException(string message, Exception innerException)
            : base(message, innerException)
        {
        }
    }
}
