/*
 * Points at one sample of an IGraphTrace through an address pair of step index and sample index,
 * and reads that sample back as Addressing. An address out of range on either index, including the
 * initial (-1, -1), reads as a NaN sample instead of throwing. Enabled is only stored here.
 */
using System;
using System.Collections.Generic;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	#region GraphTraceIndexer
	// GraphTraceData を使って、独自の一つのデータを GraphTrace へフィードバックするクラス
	public class GraphTraceIndexer : GraphLayerData, IGraphTraceIndexer
	{
		private bool enabled;
		private KeyValuePair<int, int> address;
		
		// this must be a holder of core object.
		private IGraphTrace trace;

		public GraphTraceIndexer(IGraphTrace trace) 
		{
			this.enabled = false;
			this.address = NullAddress();
			this.trace = Typesafe.ThrowForNull(trace);
		}

		public bool Enabled
		{
			get {return this.enabled;}
			set {this.enabled = value;}
		}

		public KeyValuePair<int, int> Address
		{
			get {return address;}
			set {address = value;}
		}

		public Sample<double, double> Addressing
		{
			get {return Sample();}
		}

		private Sample<double, double> Sample()
		{
			// The step index is checked first because the sample count belongs to the chosen step.
			if (address.Key < 0 || trace.Data.Count <= address.Key) { return NaN(); }
			GraphTraceStepData step = trace.Data[address.Key];
			if (address.Value < 0 || step.Data.Count <= address.Value) { return NaN(); }
			return step.Data[address.Value];
		}

		private static KeyValuePair<int, int> NullAddress()
		{
			return new KeyValuePair<int, int>(-1, -1);
		}

		private static Sample<double, double> NaN()
		{
			return new Sample<double, double>(Double.NaN, Double.NaN);
		}
	}
	#endregion GraphTraceIndexer
}
