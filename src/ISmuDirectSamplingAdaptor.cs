/*
 * Disposable adaptor for direct SMU sampling. It exposes voltage and current options, their traces
 * and scope mappings, and qualified values looked up by time.
 */
using System;
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface ISmuDirectSamplingAdaptor: IDisposable
    {
        KeyValuePair<string, bool> Voltage { get; }
        KeyValuePair<string, bool> Current { get; }
        bool Sampling { get; }
        IWaveformScopeMappingTraits VoltageMapping { get; }
        IWaveformScopeMappingTraits CurrentMapping { get; }
        /// <summary>
        /// Takes a pair with the same shape as the Voltage and Current properties.
        /// </summary>
        void ApplyOption(KeyValuePair<string, bool> option);
        ITrace<double, double> GetVoltageTrace();
        ITrace<double, double> GetCurrentTrace();
        IQualifiedDouble QualifyVoltageAt(double time);
        IQualifiedDouble QualifyCurrentAt(double time);
    }
}
