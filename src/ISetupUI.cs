using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface ISetupUI
    {
        /// <summary>
        /// 
        /// </summary>
        Control Control { get; }
    }
}
