using System.Collections.Generic;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface IIvTracer<TX, TY> : ITracer<TX, TY>
    {
        ISmuChannelConfiguration ChannelConfiguration { get; }
        ISmuPrimarySweepSetting PrimarySweep { get; }
        ISmuSecondarySweepSetting SecondarySweep { get; }
        ISmuBiasSetting Bias { get; }
        ISmuCommonSetting Common { get; }
        IScopeSetting<double, double> ScopeSetting { get; }
        IStopCondition<double, double> StopCondition { get; }
        ITraceRecorder Recorder { get; }
        ITraceExposure Exposure { get; }
        IArithmeticOperationSetting Arithmetics { get; }
        /// <summary>
        /// Pairs each arithmetic operation with the buffer that holds its sampled results.
        /// </summary>
        IList<KeyValuePair<ArithmeticBinomialOperation, IArithmeticSamplerBuffer<double, double>>> QueryArithmeticSamplers();
        /// <summary>
        /// Traits travel as opaque bytes, read back through RecallDirectSamplingTraits.
        /// </summary>
        void StoreDirectSamplingTraits(byte[] traits);
        byte[] RecallDirectSamplingTraits();
        /// <summary>
        /// EnableDirectSampling and DisableDirectSampling switch direct sampling for the whole
        /// tracer.
        /// </summary>
        void EnableDirectSampling();
        void DisableDirectSampling();
    }
}
