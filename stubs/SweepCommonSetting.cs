// Stands in for the instrument's common setting of a sweep: step count, mode, polarity, hold time.
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// A single sweep runs from start to stop, a double one back again; interlacing puts that
    /// many points on each step; reversed polarity forces the values with their signs turned.
    /// </summary>
    internal class SweepCommonSetting : ISmuPrimarySweepCommonSetting, ISmuSecondarySweepCommonSetting
    {
        public const string Single = "SINGLE", Double = "DOUBLE";

        private readonly int maxSteps;
        private IQualifiedDouble stepCount, interlacing, holdTime;
        private IDescriptor mode = new Descriptor(Single);
        private IDescriptor polarity = new Descriptor(SweepPolarity.Normal.ToString().ToUpper());

        public SweepCommonSetting(int steps, int maxSteps)
        {
            this.maxSteps = maxSteps;
            stepCount = Quantities.Count(steps, 1, maxSteps);
            interlacing = Quantities.Count(1, 1, 16);
            holdTime = Quantities.Make(0, Quantities.TimeResolution, 0, 10);
        }

        public IDescriptor Mode
        {
            get { return mode; }
            set { mode = Modes.Contains(value) ? new Descriptor(value.Name) : mode; }
        }

        public IDescriptorSet Modes
        {
            get
            {
                DescriptorSet set = new DescriptorSet();
                set.Add(new Descriptor(Single));
                set.Add(new Descriptor(Double));
                return set;
            }
        }

        public IQualifiedDouble StepCount
        {
            get { return stepCount; }
            set { stepCount = Quantities.Count(Quantities.Of(value, stepCount.Value), 1, maxSteps); }
        }

        public IQualifiedDouble[] StepCounts
        {
            get { return maxSteps > 100 ? Quantities.List(1, 2, 11, 21, 31, 51, 101, 201, 501) : Quantities.List(1, 1, 2, 3, 4, 5, 6, 11); }
        }

        public IQualifiedDouble InterlacingCount
        {
            get { return interlacing; }
            set { interlacing = Quantities.Count(Quantities.Of(value, interlacing.Value), 1, 16); }
        }

        public IQualifiedDouble[] InterlacingCounts
        {
            get { return Quantities.List(1, 1, 2, 4, 8, 16); }
        }

        public IDescriptor Polarity
        {
            get { return polarity; }
            set { polarity = new Descriptor(value.Name); }
        }

        public IQualifiedDouble HoldTime
        {
            get { return holdTime; }
            set { holdTime = Quantities.Make(Quantities.Of(value, holdTime.Value), Quantities.TimeResolution, 0, 10); }
        }

        public IQualifiedDouble[] HoldTimes
        {
            get { return Quantities.List(Quantities.TimeResolution, 0, 0.01, 0.1, 1); }
        }

        public bool DoubleSweep
        {
            get { return mode.Name == Double; }
        }

        public bool Reversed
        {
            get { return polarity.Name == SweepPolarity.Reversed.ToString().ToUpper(); }
        }
    }
}
