using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

    /// <summary>
    /// 
    /// </summary>
    public interface IGraphStopCondition
    {
        /// <summary>
        /// 
        /// </summary>
        GraphStopConditionState State { get; }

        /// <summary>
        /// 
        /// </summary>
        void Update();

        /// <summary>
        /// 
        /// </summary>
        void Reset();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="horizontal"></param>
        /// <param name="vertical"></param>
        void SetArea(RangeD horizontal, RangeD vertical);

        /// <summary>
        /// The area set, or NaN ranges while there is none in force.
        /// </summary>
        void GetArea(out RangeD horizontal, out RangeD vertical);

        /// <summary>
        /// 
        /// </summary>
        event EventHandler StateChanged;
    }
}
