using System;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Event data made of one value.
    /// </summary>
    public class GenericEventArgs<T> : EventArgs
    {
        private readonly T value;

        public GenericEventArgs(T value)
        {
            this.value = value;
        }

        public T Value
        {
            get { return this.value; }
        }
    }
}
