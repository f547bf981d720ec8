namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    public class Range<TX, TY> : IRange<TX, TY>
    {
        /// <summary>
        /// Readonly fields are never reassigned, so changing the bounds means building a new Range.
        /// </summary>
        private readonly Sample<TX, TY> minimum;
        private readonly Sample<TX, TY> maximum;

        /// <summary>
        /// Both ends at the default values (zero for numbers).
        /// </summary>
        public Range()
        {
        }

        /// <summary>
        /// Does not check that minimum lies below maximum; both ends are stored as given.
        /// </summary>
        public Range(Sample<TX, TY> minimum, Sample<TX, TY> maximum)
        {
            this.minimum = minimum;
            this.maximum = maximum;
        }

        public Sample<TX, TY> Minimum
        {
            get { return minimum; }
        }

        public Sample<TX, TY> Maximum
        {
            get { return maximum; }
        }
    }
}
