// Stands in for the instrument's arithmetic operation applied to the directly sampled waveforms.
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The operation's value against time, from the sampled voltages and currents of the
    /// channels its operands name, at the sampling times of the last sampling.
    /// </summary>
    internal class ArithmeticSampler : IArithmeticSamplerBuffer<double, double>
    {
        private readonly IvTracer tracer;
        private readonly ArithmeticBinomialOperation operation;

        public ArithmeticSampler(IvTracer tracer, ArithmeticBinomialOperation operation)
        {
            this.tracer = tracer;
            this.operation = operation;
        }

        public ITrace<double, double> GetTrace()
        {
            double[] times = tracer.SamplingTimes;
            Sample<double, double>[] samples = new Sample<double, double>[times.Length];
            for (int i = 0; i < times.Length; i++)
            {
                samples[i] = new Sample<double, double>(times[i], QualifyAt(times[i]).Value);
            }
            return new SweepTrace(samples, 0);
        }

        public IQualifiedDouble QualifyAt(double time)
        {
            return Quantities.Reading(ArithmeticSetting.Compute(operation, name =>
            {
                ChannelAssignment channel = tracer.Configuration.Find(x => x.VName == name || x.IName == name);
                if (channel == null)
                {
                    return double.NaN;
                }
                return channel.VName == name
                    ? channel.Sampling.SamplingBuffer.QualifyVoltageAt(time).Value
                    : channel.Sampling.SamplingBuffer.QualifyCurrentAt(time).Value;
            }));
        }
    }
}
