 /*
  * Supplies inert implementations of a graph trace and its data. Events accept and drop handlers,
  * trace and clear calls do nothing, and all collections are empty. NullGraphTrace owns one
  * NullGraphTraceData and one empty working-data array and returns them on every read.
  */
 using System;
using System.Collections.Generic;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	using ServiceInterface = Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

	internal class NullGraphTrace : IGraphTrace
	{
		private NullGraphTraceData data;
		private ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>[][] workingData;
		private GraphTraceStyleSetting style;
		
		public NullGraphTrace()
		{
			data = new NullGraphTraceData();
			// A zero-length outer array, so callers can iterate WorkingData without a null check.
			workingData = new ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>[0][];
			style = new WorkingTraceStyleSetting();
		}
		
		#region Structure
		public event EventHandler DataChanged
		{
			add {}
			remove {}
		}

		public event EventHandler WorkingDataChanged
		{
			add {}
			remove {}
		}

		public event EventHandler StyleChanged
		{
			add {}
			remove {}
		}

		public event EventHandler Tracked
		{
			add {}
			remove {}
		}

		public event EventHandler Exposed
		{
			add {}
			remove {}
		}

		public IGraphTraceData Data
		{
			get { return data; }
		}

		/// <summary>
		/// The sample layout properties are explicit interface members, reachable only through
		/// IGraphTrace: division, gain and step count are 1, and alignment is 0.
		/// </summary>
		Int32 IGraphTrace.SampleDivision
		{
			get { return 1; }
		}

		Int32 IGraphTrace.SampleAlignment
		{
			get { return 0; }
		}

		Int32 IGraphTrace.SampleIndexGain
		{
			get { return 1; }
		}

		Int32 IGraphTrace.StepCount
		{
			get { return 1; }
		}

		public ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>[][] WorkingData
		{
			get { return workingData; }
		}

		public KeyValuePair<ServiceInterface.TraceTrackKey, ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>[][]> WorkingTrack
		{
			// A new default TraceTrackKey is made on each read, paired with the shared empty
			// working-data array.
			get { return new KeyValuePair<ServiceInterface.TraceTrackKey, ServiceInterface.ExtendedSample<DataModels.IQualifiedDouble>[][]>( new ServiceInterface.TraceTrackKey(), workingData ); }
		}

		public GraphTraceStyleSetting Style
		{
			get { return style; }
		}
		
		public void Trace( ServiceInterface.ITrace<Double, Double> trace, ServiceInterface.IRetrievalSetting setting ) {}
		
		public void Clear() {}
		
		public void ClearAfter(int index) {}

		/// <summary>
		/// Returns a new empty list on each call, so a caller adding to it does not affect later
		/// results.
		/// </summary>
		public IList<IGraphTraceData> QueryTracked()
		{
			return new List<IGraphTraceData>();
		}

		public IList<IGraphTraceData> QueryExposed()
		{
			return new List<IGraphTraceData>();
		}

		public void SyncStyle() {}
		#endregion
	}

	public class NullGraphTraceData : IGraphTraceData
	{
		#region Structure
		public GraphTraceStepData this[Int32 index]
		{
			// Any index throws ArgumentException, consistent with Count being 0.
			get { throw new ArgumentException(); }
		}

		public Int32 Count
		{
			get { return 0; }
		}
		
		public void Trace( ServiceInterface.Sample<Double, Double>[] samples, Int32 index ) {}
		
		public void Clear() {}
		
		public void ClearAfter( Int32 index ) {}
		#endregion
	}
}
