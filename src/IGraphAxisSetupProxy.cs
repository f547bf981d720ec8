using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphAxisSetupProxy
    {
        /// <summary>
        /// 
        /// </summary>
        IDescriptorProxy DataNameProxy { get; }

        /// <summary>
        /// 
        /// </summary>
        void Update();
    }
}
