// Stands in for the instrument's direct sampling common to all channels: the sampling window.
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The direct-sampling window: Delay and Duration from the start of the armed point, armed
    /// at the given step of the primary sweep (step count) within the given step of the
    /// secondary sweep (event count), both counted from 1.
    /// </summary>
    internal class CommonDirectSampling : DirectSampling, ISmuDirectSamplingCommonSetting
    {
        private IQualifiedDouble delay = StepCommonSetting.Time(-1e-3, -10, 10);
        private IQualifiedDouble duration = StepCommonSetting.Time(12e-3, 1e-4, 10);
        private IQualifiedDouble armingEvent = Quantities.Count(1, 1, 128);
        private IQualifiedDouble armingStep = Quantities.Count(1, 1, 1001);

        public CommonDirectSampling(IvTracer tracer)
            : base(tracer)
        {
        }

        /// <summary>From the start of the armed point; at most a duration before it.</summary>
        public IQualifiedDouble Delay
        {
            get { return delay; }
            set { delay = StepCommonSetting.Time(Quantities.Of(value, delay.Value), -duration.Value, 10); }
        }

        public IQualifiedDouble[] Delays
        {
            get { return Quantities.List(Quantities.TimeResolution, -1e-3, 0, 1e-3, 5e-3); }
        }

        public IQualifiedDouble Duration
        {
            get { return duration; }
            set
            {
                duration = StepCommonSetting.Time(Quantities.Of(value, duration.Value), 1e-4, 10);
                delay = StepCommonSetting.Time(delay.Value, -duration.Value, 10);
            }
        }

        public IQualifiedDouble[] Durations
        {
            get { return Quantities.List(Quantities.TimeResolution, 1e-3, 5e-3, 12e-3, 50e-3, 0.1); }
        }

        public IQualifiedDouble ArmingEventCount
        {
            get { return armingEvent; }
            set { armingEvent = Quantities.Count(Quantities.Of(value, armingEvent.Value), 1, 128); }
        }

        public IQualifiedDouble[] ArmingEventCounts
        {
            get { return Quantities.List(1, 1, 2, 3, 5); }
        }

        public IQualifiedDouble ArmingStepCount
        {
            get { return armingStep; }
            set { armingStep = Quantities.Count(Quantities.Of(value, armingStep.Value), 1, 1001); }
        }

        public IQualifiedDouble[] ArmingStepCounts
        {
            get { return Quantities.List(1, 1, 2, 5, 11, 21); }
        }
    }
}
