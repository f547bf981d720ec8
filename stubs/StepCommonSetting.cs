// Stands in for the instrument's timing of a sweep point when no channel pulses.
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// Each point lasts the step time; the measurement starts the aperture delay after the point
    /// begins and lasts the aperture time, both within the step time.
    /// </summary>
    internal class StepCommonSetting : ISmuStepCommonSetting
    {
        private IQualifiedDouble stepTime = Time(10e-3, 1e-3, 10);
        private IQualifiedDouble apertureTime = Time(1e-3, 2e-5, 10);
        private IQualifiedDouble apertureDelay = Time(8e-3, 0, 10);

        public IQualifiedDouble StepTime
        {
            get { return stepTime; }
            set
            {
                stepTime = Time(Quantities.Of(value, stepTime.Value), 1e-3, 10);
                apertureTime = Time(apertureTime.Value, 2e-5, stepTime.Value);
                apertureDelay = Time(apertureDelay.Value, 0, stepTime.Value - apertureTime.Value);
            }
        }

        public IQualifiedDouble[] StepTimes
        {
            get { return Quantities.List(Quantities.TimeResolution, 1e-3, 5e-3, 10e-3, 50e-3, 0.1, 1); }
        }

        public IQualifiedDouble ApertureTime
        {
            get { return apertureTime; }
            set
            {
                apertureTime = Time(Quantities.Of(value, apertureTime.Value), 2e-5, stepTime.Value);
                apertureDelay = Time(apertureDelay.Value, 0, stepTime.Value - apertureTime.Value);
            }
        }

        public IQualifiedDouble[] ApertureTimes
        {
            get { return Quantities.List(Quantities.TimeResolution, 1e-4, 5e-4, 1e-3, 2e-3); }
        }

        public IQualifiedDouble ApertureDelay
        {
            get { return apertureDelay; }
            set { apertureDelay = Time(Quantities.Of(value, apertureDelay.Value), 0, stepTime.Value - apertureTime.Value); }
        }

        public IQualifiedDouble[] ApertureDelays
        {
            get { return Quantities.List(Quantities.TimeResolution, 0, 1e-3, 5e-3, 8e-3); }
        }

        internal static IQualifiedDouble Time(double value, double min, double max)
        {
            return Quantities.Make(value, Quantities.TimeResolution, min, max);
        }
    }
}
