/*
 * Supplies one scope trace. It exposes a named Boolean option and its mapping traits, returns the
 * whole double-valued trace, and returns a qualified value at a given time.
 */
using System;
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public interface IWaveformScopeTraceSource
    {
        KeyValuePair<String, Boolean> Option { get; }
        IWaveformScopeMappingTraits Mapping { get; } 

        ITrace<Double, Double> GetTrace();
        IQualifiedDouble QualifyAt(Double time);
    }
}
