/*
 * Exposes a trace recorder's entries as indexed data. Count and Recording pass through to the
 * recorder, and Select returns the sample arrays of the entry at an index.
 */
using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceDataRecorder : SingleAutoRefHolder, IDataSelector<ExtendedSample<IQualifiedDouble>[][]>
	{
		public GraphTraceDataRecorder (ITraceRecorder recoder) : base (recoder)
		{
			// This null check runs after the base constructor has already received the recorder.
			if (null == recoder)
				throw new ArgumentNullException ();
			this.recorder = recoder;
		}

        public bool Recording
        {
            get
            {
                return this.recorder.Recording;
            }
            set
            {
                this.recorder.Recording = value;
            }
        }

		public int Count
		{
			get
			{
				return recorder.Count;
			}
		}

		/// <summary>
		/// Index must be below Count to pass this check. Valid indices are otherwise assumed to come from
		/// the recorder's RecallAt.
		/// </summary>
		public ExtendedSample<IQualifiedDouble> [][] Select (int index)
		{
			// Rejects negative and too-large indices; with Count 3, the valid indices are 0 to 2.
			if (index < 0 || recorder.Count <= index)
				throw new ArgumentOutOfRangeException ();

			return recorder.RecallAt (index).Value;
		}

		private ITraceRecorder recorder;
	}
}
