 /*
  * Graph trace marker that is disabled and marks nothing. Setters and movement calls are ignored,
  * the marking index is -1 and the trace is empty. Every sample read is a fresh pair of NaN
  * qualified doubles.
  */
 using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	using ServiceInterface = Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

	public class NullGraphTraceMarker : GraphLayerData, IGraphTraceMarker
	{
		#region Structure
		public event EventHandler MarkingChanged
		{
			add {}
			remove {}
		}
		
		public Boolean Enabled
		{
			get { return false; }
			set {}
		}

		public Boolean MarkerOn
		{
			get { return false; }
			set {}
		}

		public ServiceInterface.Sample<DataModels.IQualifiedDouble, DataModels.IQualifiedDouble> Marking
		{
			get { return CreateNaN(); }
		}

		public Int32 MarkingIndex
		{
			get { return -1; }
		}

		public Int32 TraceLength
		{
			get { return 0; }
		}

		public ServiceInterface.Sample<DataModels.IQualifiedDouble, DataModels.IQualifiedDouble>[] MarkingTrace
		{
			// A new zero-length array on each read, matching TraceLength of 0.
			get { return new ServiceInterface.Sample<DataModels.IQualifiedDouble,DataModels.IQualifiedDouble>[0]; }
		}
		
		public GraphTraceMarkerStyleSetting Style
		{
			get { return new GraphTraceMarkerStyleSetting(); }
		}
		
		/// <summary>
		/// Ignores offset and returns the NaN sample for any value, including 0 or a negative one.
		/// </summary>
		public ServiceInterface.Sample<DataModels.IQualifiedDouble, DataModels.IQualifiedDouble> GetAdjacent( Int32 offset )
		{
			return CreateNaN();
		}
		
		public void Skip() {}
		
		public void Point( GraphMapper mapper, Point point ) {}
		
		public void Move( Int32 step ) {}
		#endregion
		
		/// <summary>
		/// Builds a new sample on each call, so no two reads share a QualifiedDouble instance.
		/// </summary>
		private static ServiceInterface.Sample<DataModels.IQualifiedDouble, DataModels.IQualifiedDouble> CreateNaN()
		{
			return new ServiceInterface.Sample<DataModels.IQualifiedDouble, DataModels.IQualifiedDouble
				>( new DataModels.QualifiedDouble( Double.NaN ), new DataModels.QualifiedDouble( Double.NaN ) );
		}
	}
}
