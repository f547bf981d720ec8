// Stands in for the instrument's view of one channel in a sweep or bias role.
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The channel with a function, or the null channel (no unit assigned) whose function setting
    /// is a detached default.
    /// </summary>
    internal class ChannelSetting<T> : ISmuChannelSetting<T>
    {
        private readonly ChannelAssignment channel;
        private readonly T function;

        public ChannelSetting(ChannelAssignment channel, Func<ChannelAssignment, T> function, ChannelAssignment detached)
        {
            this.channel = channel;
            this.function = function(channel ?? detached);
            Pulse = (channel ?? detached).Pulse;
            DirectSampling = (channel ?? detached).Sampling;
        }

        public bool IsNull
        {
            get { return channel == null; }
        }

        public IDescriptor Unit
        {
            get { return channel == null ? new Descriptor() : channel.Unit; }
        }

        public string VName
        {
            get { return channel == null ? string.Empty : channel.VName; }
        }

        public string IName
        {
            get { return channel == null ? string.Empty : channel.IName; }
        }

        public SmuOutputMode OutputMode
        {
            get { return channel == null ? SmuOutputMode.Voltage : channel.OutputMode; }
        }

        public T Function
        {
            get { return function; }
        }

        public ISmuPulseChannelSetting Pulse { get; private set; }

        public ISmuDirectSampling DirectSampling { get; private set; }
    }
}
