// Stands in for the instrument's description of how a run's readings are laid out.
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// A step holds Division sweeps (2 for a double sweep) of ((Alignment - 1) * Gain + 1)
    /// points: Alignment steps of the primary sweep with Gain points each (interlacing).
    /// </summary>
    internal class RetrievalSetting : IRetrievalSetting
    {
        public RetrievalSetting(int division, int alignment, int gain, int steps)
        {
            SampleDivision = division;
            SampleAlignment = alignment;
            SampleIndexGain = gain;
            StepCount = steps;
        }

        public bool Traceable
        {
            get { return true; }
        }

        public int SampleDivision { get; private set; }

        public int SampleAlignment { get; private set; }

        public int SampleIndexGain { get; private set; }

        public int StepCount { get; private set; }
    }
}
