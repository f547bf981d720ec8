 /*
  * Graph trace indexer that is always disabled: its setters are ignored, Address reads as (-1,
  * -1), and Addressing reads as a NaN sample.
  */
 using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	using ServiceInterface = Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

	public class NullGraphTraceIndexer : GraphLayerData, IGraphTraceIndexer
	{
		#region Structure
		public Boolean Enabled
		{
			get { return false; }
			set {}
		}

		public KeyValuePair<Int32, Int32> Address
		{
			get { return new KeyValuePair<Int32, Int32>(-1,-1); }
			set {}
		}

		public ServiceInterface.Sample<Double, Double> Addressing
		{
			get { return new ServiceInterface.Sample<Double, Double>( Double.NaN, Double.NaN ); }
		}
		#endregion
	}
}
