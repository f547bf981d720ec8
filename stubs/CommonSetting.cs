// Stands in for the instrument's timing settings common to all channels.
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The timing comes from the pulse setting while any channel pulses, else from the step
    /// setting. AcquireAllData null means the application's default.
    /// </summary>
    internal class CommonSetting : ISmuCommonSetting
    {
        private readonly IvTracer tracer;

        public CommonSetting(IvTracer tracer)
        {
            this.tracer = tracer;
            Sampling = new CommonDirectSampling(tracer);
            PulseCommon = new PulseCommonSetting(this, Sampling);
            StepCommon = new StepCommonSetting();
        }

        public CommonDirectSampling Sampling { get; private set; }

        public PulseCommonSetting PulseCommon { get; private set; }

        public StepCommonSetting StepCommon { get; private set; }

        public bool Pulsed
        {
            get { return tracer.Configuration.Find(x => x.Pulsed) != null; }
        }

        public ISmuPulseCommonSetting Pulse
        {
            get { return PulseCommon; }
        }

        public ISmuStepCommonSetting Step
        {
            get { return StepCommon; }
        }

        public bool? AcquireAllData { get; set; }

        /// <summary>The time from one sweep point to the next.</summary>
        public double Period
        {
            get { return Pulsed ? PulseCommon.PulsePeriod.Value : StepCommon.StepTime.Value; }
        }
    }
}
