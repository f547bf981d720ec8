using System.Collections.Generic;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphTraceIndexer : IGraphLayerData
    {
        /// <summary>
        /// 
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        KeyValuePair<int, int> Address { get; set; }

        /// <summary>
        /// 
        /// </summary>
        Sample<double, double> Addressing { get; }
    }
}
