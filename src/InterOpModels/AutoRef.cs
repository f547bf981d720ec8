using System;

namespace Agilent.B1500.InterOpModels
{
    /// <summary>
    /// Holds a reference on one object for the span of a using block.
    /// </summary>
    // Releasing only drops the reference, never disposes: the held settings belong to the host and stay in use.
    public class AutoRef : IDisposable
    {
        private object obj;

        public AutoRef(object obj)
        {
            this.obj = obj;
        }

        public void Dispose()
        {
            this.obj = null;
        }
    }
}
