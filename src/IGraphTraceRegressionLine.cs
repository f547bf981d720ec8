using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceRegressionLine : IGraphLayerData
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler StateChanged;
        
        /// <summary>
        /// 
        /// </summary>
        event EventHandler LineChanged;

        /// <summary>
        /// 
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        GraphTraceRegressionLineState State { get; }

        /// <summary>
        /// 
        /// </summary>
        Line Line { get; }

        /// <summary>
        /// 
        /// </summary>
        void TurnOff();

        /// <summary>
        /// 
        /// </summary>
        /// <param name="lhs"></param>
        /// <param name="rhs"></param>
        /// <returns></returns>
        IGraphTraceRegressionLine Assign(PointD lhs, PointD rhs);
    }

    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceRegressionLineUI
    {
        /// <summary>
        /// 
        /// </summary>
        GraphTraceRegressionLineState State { get; set; }

        /// <summary>
        /// 
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        event EventHandler Notify;
    }
}
