using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuDirectSamplingBuffer
    {
        /// <summary>
        /// Voltage and current are kept as separate traces over time.
        /// </summary>
        ITrace<double, double> GetVoltageTrace();
        ITrace<double, double> GetCurrentTrace();
        IQualifiedDouble QualifyVoltageAt(double time);
        IQualifiedDouble QualifyCurrentAt(double time);
    }
}
