namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{
    public class Trace<TX, TY> : ITrace<TX, TY>
    {
        /// <summary>
        /// Static fields of a generic type exist once per constructed type, so each TX, TY pair has
        /// its own Empty.
        /// </summary>
        private static readonly Trace<TX, TY> empty = new Trace<TX, TY>(new Sample<TX, TY>[0], -1);

        private readonly Sample<TX, TY>[] samples;
        private readonly int stepIndex;
        private readonly Range<TX, TY> range;

        /// <summary>
        /// The given array is kept, not copied; the constructor is private, so only this class
        /// creates traces.
        /// </summary>
        private Trace(Sample<TX, TY>[] samples, int stepIndex)
        {
            this.samples = samples;
            this.stepIndex = stepIndex;
            this.range = new Range<TX, TY>();
        }

        /// <summary>
        /// A trace without samples and with step index -1, which readers take as the end of a
        /// run.
        /// </summary>
        public static ITrace<TX, TY> Empty
        {
            get { return empty; }
        }

        public IRange<TX, TY> Range
        {
            get { return range; }
        }

        public int StepIndex
        {
            get { return stepIndex; }
        }

        public int Count
        {
            get { return samples.Length; }
        }

        public ISample<TX, TY> this[int index]
        {
            // Returns a boxed copy of the struct, so setting X or Y on it leaves the trace
            // unchanged.
            get { return samples[index]; }
        }
    }
}
