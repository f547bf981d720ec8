using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuChannelAssignment
    {
        /// <summary>
        /// Each settable value has a plural companion listing what it accepts, such as Units for
        /// Unit.
        /// </summary>
        IDescriptor Unit { get; set; }
        IDescriptorSet Units { get; }
        string VName { get; set; }
        string[] VNames { get; }
        string IName { get; set; }
        string[] INames { get; }
        IDescriptor Mode { get; set; }
        IDescriptorSet Modes { get; }
        IDescriptor Function { get; set; }
        IDescriptorSet Functions { get; }
    }
}
