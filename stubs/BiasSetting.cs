// Stands in for the instrument's setting of the channels held at constant outputs.
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    internal class BiasSetting : ISmuBiasSetting
    {
        private readonly IvTracer tracer;

        public BiasSetting(IvTracer tracer)
        {
            this.tracer = tracer;
        }

        public int Count
        {
            get { return tracer.BiasChannels.Count; }
        }

        public ISmuChannelSetting<ISmuBiasChannelSetting> this[int index]
        {
            get { return Create(tracer.BiasChannels[index]); }
        }

        /// <summary>The null channel when no bias channel has the unit.</summary>
        public ISmuChannelSetting<ISmuBiasChannelSetting> this[IDescriptor unit]
        {
            get { return Create(tracer.BiasChannels.Find(x => x.Unit.Name == unit.Name)); }
        }

        public IDescriptorSet EnumerateUnits()
        {
            DescriptorSet set = new DescriptorSet();
            foreach (ChannelAssignment channel in tracer.BiasChannels)
            {
                set.Add(channel.Unit);
            }
            return set;
        }

        private ISmuChannelSetting<ISmuBiasChannelSetting> Create(ChannelAssignment channel)
        {
            return new ChannelSetting<ISmuBiasChannelSetting>(channel, x => x.BiasFunction, tracer.Detached);
        }
    }
}
