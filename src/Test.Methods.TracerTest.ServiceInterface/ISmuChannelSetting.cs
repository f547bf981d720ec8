using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// One channel of a sweep or bias: its unit, names, output mode and its function setting T.
    /// </summary>
    public interface ISmuChannelSetting<T>
    {
        /// <summary>
        /// True when no unit is assigned to the function.
        /// </summary>
        bool IsNull { get; }
        IDescriptor Unit { get; }
        string VName { get; }
        string IName { get; }
        SmuOutputMode OutputMode { get; }
        T Function { get; }
        ISmuPulseChannelSetting Pulse { get; }
        ISmuDirectSampling DirectSampling { get; }
    }
}
