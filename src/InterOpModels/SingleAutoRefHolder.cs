using System;

namespace Agilent.B1500.InterOpModels
{
    /// <summary>
    /// Base of objects that hold a reference on the one object they were built from, until they
    /// are disposed. Releasing drops the reference, as AutoRef does.
    /// </summary>
    public class SingleAutoRefHolder : IDisposable
    {
        private object obj;

        protected SingleAutoRefHolder()
            : this(null)
        {
        }

        public SingleAutoRefHolder(object obj)
        {
            this.obj = obj;
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.obj = null;
            }
        }
    }
}
