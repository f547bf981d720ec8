using System;
using System.Collections.Generic;

namespace Agilent.B1500.InterOpModels
{
    /// <summary>
    /// Base of objects that hold references on the objects they were built from, and on those
    /// added later with AddAutoRef, until they are disposed. Releasing drops the references, as
    /// AutoRef does.
    /// </summary>
    public class MultiAutoRefHolder : IDisposable
    {
        private readonly List<object> objs;

        public MultiAutoRefHolder(params object[] objs)
        {
            this.objs = new List<object>(objs);
        }

        public void Dispose()
        {
            Dispose(true);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.objs.Clear();
            }
        }

        protected void AddAutoRef(object obj)
        {
            this.objs.Add(obj);
        }

        /// <summary>
        /// Releases one reference on the object; other references on it stay held.
        /// </summary>
        protected void RemoveAutoRef(object obj)
        {
            int index = this.objs.FindIndex(x => ReferenceEquals(x, obj));
            if (index >= 0)
            {
                this.objs.RemoveAt(index);
            }
        }
    }
}
