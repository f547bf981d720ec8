using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphLayer
    {
        /// <summary>
        /// 
        /// </summary>
        void BeginInvalidate();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="clip"></param>
        void EndInvalidate(Rectangle clip);
    }
}
