// Stands in for the instrument's channel configuration: which of SMU1..SMU4 are used and how.
using System;
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    internal class ChannelConfiguration : ISmuChannelConfiguration
    {
        public static readonly string[] UnitNames = { "SMU1", "SMU2", "SMU3", "SMU4" };

        private readonly List<ChannelAssignment> channels = new List<ChannelAssignment>();

        public ChannelConfiguration(IvTracer tracer)
        {
            Tracer = tracer;
        }

        public IvTracer Tracer { get; private set; }

        public int Count
        {
            get { return channels.Count; }
        }

        public ISmuChannelAssignment this[int index]
        {
            get { return channels[index]; }
        }

        public ChannelAssignment Find(Predicate<ChannelAssignment> match)
        {
            return channels.Find(match);
        }

        public List<ChannelAssignment> FindAll(Predicate<ChannelAssignment> match)
        {
            return channels.FindAll(match);
        }

        public IDescriptorSet EnumerateAssignableUnits()
        {
            DescriptorSet set = new DescriptorSet();
            foreach (string name in UnitNames)
            {
                if (Find(x => x.Unit.Name == name) == null)
                {
                    set.Add(new Descriptor(name));
                }
            }
            return set;
        }

        /// <summary>
        /// A new channel forces voltage and takes the first sweep function still free.
        /// </summary>
        public ISmuChannelAssignment Insert(int index, IDescriptor unit)
        {
            string function = Find(x => x.Function.Name == ChannelAssignment.Primary) == null ? ChannelAssignment.Primary
                : Find(x => x.Function.Name == ChannelAssignment.Secondary) == null ? ChannelAssignment.Secondary
                : ChannelAssignment.Constant;
            ChannelAssignment channel = new ChannelAssignment(this, unit, function);
            channels.Insert(index, channel);
            return channel;
        }

        public void RemoveAt(int index)
        {
            channels.RemoveAt(index);
        }

        public void Move(int from, int to)
        {
            ChannelAssignment channel = channels[from];
            channels.RemoveAt(from);
            channels.Insert(to, channel);
        }
    }
}
