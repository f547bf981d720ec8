/*
 * Defines a sampler that exposes common SMU monitor settings and builds lists of direct-sampling
 * adaptors and arithmetic trace sources. It can be switched with Enable and Disable.
 */
using System.Collections.Generic;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public interface IWaveformSampler
    {
        ISmuMonitorCommonSetting Common { get; }

        IList<ISmuDirectSamplingAdaptor> CreateSamplingAdaptors();
        IList<WaveformScopeArithmeticTraceSource> CreateArithmetics();

        void Enable();
        void Disable();
    }
}
