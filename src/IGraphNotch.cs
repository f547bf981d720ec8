namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphNotch
    {
        /// <summary>
        /// 
        /// </summary>
        GraphMapper Mapper { get; }

        /// <summary>
        /// 
        /// </summary>
        double Horizontal { get; set; }

        /// <summary>
        /// 
        /// </summary>
        double Vertical { get; set; }

        /// <summary>
        /// 
        /// </summary>
        GraphAxisSetting HorizontalAxis { get; }

        /// <summary>
        /// 
        /// </summary>
        GraphAxisSetting VerticalAxis { get; }
    }
}
