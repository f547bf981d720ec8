using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuChannelConfiguration
    {
        int Count { get; }
        ISmuChannelAssignment this[int index] { get; }
        /// <summary>
        /// Lists the units that Insert can take for a new channel.
        /// </summary>
        IDescriptorSet EnumerateAssignableUnits();
        ISmuChannelAssignment Insert(int index, IDescriptor unit);
        void RemoveAt(int index);
        void Move(int from, int to);
    }
}
