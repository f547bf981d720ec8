using System;

namespace Agilent.B1500.InterOpModels
{
    /// <summary>
    /// Holds a reference on one object of type T for the span of a using block and gives it back
    /// typed through Obj. Releasing drops the reference, as AutoRef does.
    /// </summary>
    public class TypesafeAutoRef<T> : IDisposable
    {
        private T obj;

        public TypesafeAutoRef(T obj)
        {
            this.obj = obj;
        }

        public T Obj
        {
            get { return this.obj; }
        }

        public void Dispose()
        {
            this.obj = default(T);
        }
    }
}
