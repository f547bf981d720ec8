namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    /// <summary>
    /// One row of a track: a value per column. X and Y are the first two columns.
    /// </summary>
    public class ExtendedSample<T>
    {
        private readonly T[] data;

        public ExtendedSample(T x, T y)
            : this(new T[] { x, y })
        {
        }

        public ExtendedSample(T[] data)
        {
            this.data = data;
        }

        public T[] Data
        {
            get { return data; }
        }

        public T X
        {
            get { return data[0]; }
        }

        public T Y
        {
            get { return data[1]; }
        }
    }
}
