using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceTangentLine : IGraphLayerData
    {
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
        bool LineOn { get; }

        /// <summary>
        /// 
        /// </summary>
        Line Line { get; }

        /// <summary>
        /// 
        /// </summary>
        void TurnOff();
    }

    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceTangentLineUI
    {
        /// <summary>
        /// 
        /// </summary>
        bool LineOn { get; set; }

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
