namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IRetentiveOperation
    {
        /// <summary>
        /// 
        /// </summary>
        void SuspendOperation();

        /// <summary>
        /// 
        /// </summary>
        void ResumeOperation();

        /// <summary>
        /// 
        /// </summary>
        void FinishOperation();
    }
}
