// Stands in for the instrument's pulse timing and its monitor setting.
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The pulse period and the measurement window within it; as the monitor setting it also
    /// gives the window actually in use and the common direct sampling.
    /// </summary>
    internal class PulseCommonSetting : ISmuPulseCommonSetting
    {
        private readonly CommonSetting common;
        private IQualifiedDouble period = StepCommonSetting.Time(10e-3, 1e-3, 10);
        private IQualifiedDouble apertureTime = StepCommonSetting.Time(2e-4, 2e-5, 10);
        private IQualifiedDouble apertureDelay = StepCommonSetting.Time(7e-4, 0, 10);

        public PulseCommonSetting(CommonSetting common, ISmuDirectSampling sampling)
        {
            this.common = common;
            DirectSampling = sampling;
        }

        public IQualifiedDouble PulsePeriod
        {
            get { return period; }
            set
            {
                period = StepCommonSetting.Time(Quantities.Of(value, period.Value), 1e-3, 10);
                apertureDelay = StepCommonSetting.Time(apertureDelay.Value, 0, period.Value - apertureTime.Value);
            }
        }

        public IQualifiedDouble[] PulsePeriods
        {
            get { return Quantities.List(Quantities.TimeResolution, 2e-3, 5e-3, 10e-3, 50e-3, 0.1); }
        }

        public IQualifiedDouble ApertureTime
        {
            get { return apertureTime; }
            set
            {
                apertureTime = StepCommonSetting.Time(Quantities.Of(value, apertureTime.Value), 2e-5, period.Value);
                apertureDelay = StepCommonSetting.Time(apertureDelay.Value, 0, period.Value - apertureTime.Value);
            }
        }

        public IQualifiedDouble[] ApertureTimes
        {
            get { return Quantities.List(Quantities.TimeResolution, 1e-4, 2e-4, 5e-4); }
        }

        public IQualifiedDouble ApertureDelay
        {
            get { return apertureDelay; }
            set { apertureDelay = StepCommonSetting.Time(Quantities.Of(value, apertureDelay.Value), 0, period.Value - apertureTime.Value); }
        }

        public IQualifiedDouble[] ApertureDelays
        {
            get { return Quantities.List(Quantities.TimeResolution, 0, 5e-4, 7e-4, 1e-3); }
        }

        IQualifiedDouble ISmuMonitorCommonSetting.ApertureTime
        {
            get { return common.Pulsed ? apertureTime : common.StepCommon.ApertureTime; }
        }

        public IQualifiedDouble ActualApertureDelay
        {
            get { return common.Pulsed ? apertureDelay : common.StepCommon.ApertureDelay; }
        }

        public ISmuDirectSampling DirectSampling { get; private set; }
    }
}
