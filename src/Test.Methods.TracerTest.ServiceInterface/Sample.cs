namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    /// <summary>
    /// A pair of values. It is a value type: copies are independent, and the elements of a new
    /// array are ready to be filled in.
    /// </summary>
    public struct Sample<TX, TY> : ISample<TX, TY>
    {
        public Sample(TX x, TY y)
            : this()
        {
            X = x;
            Y = y;
        }

        public TX X { get; set; }

        public TY Y { get; set; }
    }
}
