/*
 * Abstract base for objects that read one trace track and return it as a key paired with a jagged
 * array of samples. Callers use Read and Dispose, which forward to the abstract ReadTrack and
 * Dispose(bool) that subclasses implement. The static helpers let subclasses turn raw values and
 * status strings into qualified doubles and pack chunk lists into the returned array.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.TracerTest;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels.Applications.TestWindow;
using Keyword		=Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.DictionaryKeyword;
using Executor	=Agilent.B1500.Test.Bench.ServiceInterface.IMethodExecutor<Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.IWgfmuMonitorSample>;
using Contract	=Agilent.B1500.Test.Bench.ServiceInterface.ILifecycleContract;


namespace Agilent.B1500.Test.Operation.TracerTest
{
	public abstract class TrackReader : IDisposable
	{
		protected abstract void Dispose(bool disposing);
		protected abstract KeyValuePair<TraceTrackKey,ExtendedSample<IQualifiedDouble>[][]> ReadTrack();
		protected TrackReader()
		{
		}
		public void Dispose()
		{
			this.Dispose(true);
		}
		/// <summary>
		/// Each call runs the subclass's ReadTrack once and hands back exactly what it returns.
		/// </summary>
		public KeyValuePair<TraceTrackKey,ExtendedSample<IQualifiedDouble>[][]> Read()
		{
			return this.ReadTrack();
		}
		/// <summary>
		/// An empty status gives a full-scale value; any other text builds a QualifiedDouble with
		/// int.MaxValue and 0 and an invalid qualifier carrying that text.
		/// </summary>
		protected static IQualifiedDouble CreateQualifiedDouble(double value,string status)
		{
			if(status.Length!=0) {
				return Typesafe.Cast<IQualifiedDouble>(new QualifiedDouble(value,int.MaxValue,0,new InvalidValidityQualifier(status)));
			}
			else {
				return Typesafe.Cast<IQualifiedDouble>(new FullScaleQualifiedDouble(value));
			}
		}
		protected static KeyValuePair<TraceTrackKey,ExtendedSample<IQualifiedDouble>[][]> CreateTrack(string x, string y, List<List<ExtendedSample<IQualifiedDouble>>> track)
		{
			return new KeyValuePair<TraceTrackKey,ExtendedSample<IQualifiedDouble>[][]>(new TraceTrackKey(new Sample<string,string>(x,y)),TrackReader.CreateArray(track));
		}
		protected static KeyValuePair<TraceTrackKey,ExtendedSample<IQualifiedDouble>[][]> CreateTrack(TraceTrackKey key,List<List<ExtendedSample<IQualifiedDouble>>> track)
		{
			return new KeyValuePair<TraceTrackKey,ExtendedSample<IQualifiedDouble>[][]>(key,TrackReader.CreateArray(track));
		}
		/// <summary>
		/// Empty chunks are dropped, so chunks of sizes 3, 0, 2 yield two rows of lengths 3 and 2,
		/// and an empty outer list yields an empty array.
		/// </summary>
		protected static ExtendedSample<IQualifiedDouble>[][] CreateArray(List<List<ExtendedSample<IQualifiedDouble>>> track)
		{
			List<ExtendedSample<IQualifiedDouble>[]> list	=new List<ExtendedSample<IQualifiedDouble>[]>();
			
			for(int index=0;index<track.Count;index++) {
				List<ExtendedSample<IQualifiedDouble>>	chunk	=track[index];
				if(chunk.Count!=0) {
					list.Add(chunk.ToArray());
				}
			}
			
			return list.ToArray();
		}
	}
}
