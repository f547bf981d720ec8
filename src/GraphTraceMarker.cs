/*
 * Keeps a marker position on a stepped trace as a step index plus a sample index, and reports the
 * sample at that position. Requested positions are stored in userStepIndex and userIndex and
 * clamped against the current data on every read. In those fields int.MaxValue means no user
 * choice. Skip, Point and Move each compute a new (step, sample) pair, store it only if it
 * differs, and then raise MarkingChanged between OnBeginChange and OnEndChange. Trace data updates
 * and GUI notifications also raise MarkingChanged. When the marker is disabled or off, or there is
 * no data, reads fall back to NaN samples, -1 or an empty array.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;
using Agilent.B1500.DataModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceMarker : GraphLayerData, IGraphTraceMarker
	{
		public GraphTraceMarker(IGraphTrace trace, GraphTraceMarkerStyleSetting style, IGraphTraceMarkerUI gui)
		{
			Typesafe.ThrowForNull(trace);
			Typesafe.ThrowForNull(style);
			Typesafe.ThrowForNull(gui);
			
			this.trace = trace;
			// Any trace data update raises MarkingChanged, so listeners re-read a position that
			// may now point at different values.
			this.trace.WorkingDataChanged += WorkOn;
			this.style = style;
			this.gui = gui;
			this.gui.Notify += gui_Notify;
			// Starting with a no-op handler lets markingChanged be invoked without a null check.
			markingChanged = Fallback;
			// With both indices at int.MaxValue, stepIndex resolves to the last step and index
			// resolves to the default sample position.
			ResetIndices();	// 可変長のリストを使っているため、確実にサンプル数に応じたインデックスが返る保証ができない
		}

		public event EventHandler MarkingChanged
		{
			add { markingChanged += value; }
			remove { markingChanged -= value; }
		}

		public bool Enabled
		{
			get { return gui.Enabled; }
			set { SetEnabled(value); }
		}

		public bool MarkerOn
		{
			get { return gui.MarkerOn; }
			set { SetMarkerOn(value); }
		}

		public Sample<IQualifiedDouble, IQualifiedDouble> Marking
		{
			// Returns a NaN pair when the position can't be addressed. One such case is interlaced
			// data when the user has not picked a position yet.
			get { return Addressable ? GetSample() : CreateNaN(); }
		}

		public int MarkingIndex
		{
			get { return Addressable ? index : -1; }
		}

		public int TraceLength
		{
			// Gives the sample count of the current step, or 0 when the marker is off, disabled or
			// the step is empty.
			get { return Traversable ? trace.Data[stepIndex].Data.Count : 0; }
		}

		public Sample<IQualifiedDouble, IQualifiedDouble>[] MarkingTrace
		{
			get
			{
				if (Traversable)
				{
					Sample<IQualifiedDouble, IQualifiedDouble>[] data = new Sample<IQualifiedDouble, IQualifiedDouble>[trace.Data[stepIndex].Data.Count];
					for (int i = 0; i < trace.Data[stepIndex].Data.Count; ++i)
					{
						data[i].X = new FullScaleQualifiedDouble(trace.Data[stepIndex].Data[i].X);
						data[i].Y = new FullScaleQualifiedDouble(trace.Data[stepIndex].Data[i].Y);
					}
					return data;
				}
				return new Sample<IQualifiedDouble, IQualifiedDouble>[] { };
			}
		}

		public GraphTraceMarkerStyleSetting Style
		{
			get { return style; }
		}

		private int stepIndex
		{
			// Clamps userStepIndex to the last existing step. An unset value (int.MaxValue), or a
			// stale value after the data shrinks, therefore selects the last step. With no steps
			// the result is 0.
			get { return trace.Data.Count == 0 ? 0 : Math.Min(trace.Data.Count - 1, userStepIndex); }
		}

		private int index
		{
			get
			{
				if (trace.Data.Count == 0 || trace.Data[stepIndex].Data.Count == 0)
				{
					return 0;
				}
				if (userIndex == int.MaxValue)
				{	// 利用者が特に位置を指定していない
					// For example, 100 samples with SampleDivision 4 gives 100 / 4 - 1 = 24.
					// Math.Max keeps the result at 0 when there are fewer samples than
					// SampleDivision.
					return Math.Max(0, trace.Data[stepIndex].Data.Count / trace.SampleDivision - 1);	// -1 は配列の終端を差す位置
				}
				// A user-chosen index past the end resolves to the last sample of the step.
				return Math.Min(trace.Data[stepIndex].Data.Count - 1, userIndex);
			}
		}

		#region IGraphTraceMarker メンバ


		/// <summary>
		/// GetSample(int) clamps index + offset into the step's range, so an offset past either end
		/// returns the first or last sample.
		/// </summary>
		public Sample<IQualifiedDouble, IQualifiedDouble> GetAdjacent(int offset)
		{
			return Addressable ? GetSample(index + offset) : CreateNaN();
		}

		public void Skip()
		{
			if (!Traversable)
			{
				return;
			}
			// Travelling the current step's length lands on the same sample index in the next
			// non-empty step, wrapping around. When only one step has samples, travel becomes 0
			// and the position does not change.
			if (!UpdateIndices(FindForward(trace.Data[stepIndex].Data.Count)))
			{	// 位置が変わらなかった
				return;
			}
			OnBeginChange();	// これ以降の操作は短時間の連続動作となる
			markingChanged(this, EventArgs.Empty);
			OnEndChange();
		}

		public void Point(GraphMapper mapper, Point point)
		{
			if (!Traversable)
			{
				return;
			}
			// FindNearby searches every step, so a click can move the marker to a different step.
			if (!UpdateIndices(FindNearby(mapper, point)))
			{	// 位置が変わらなかった
				return;
			}
			OnBeginChange();	// これ以降の操作は短時間の連続動作となる
			markingChanged(this, EventArgs.Empty);
			OnEndChange();
		}

		public void Move(int travel)
		{
			if (!Operable)
			{
				return;
			}
			if (!UpdateIndices(FindNext(travel)))
			{	// 位置が変わらなかった
				return;
			}
			OnBeginChange();	// これ以降の操作は短時間の連続動作となる
			markingChanged(this, EventArgs.Empty);
			OnEndChange();
		}

		#endregion

		private bool Operable
		{
			get { return gui.Enabled && gui.MarkerOn && trace.Data.Count > 0; }
		}

		private bool Traversable
		{
			get { return Operable && stepIndex < trace.Data.Count && trace.Data[stepIndex].Data.Count > 0; }
		}

		private bool Addressable
		{
			// When the data is interlacing and no position has been chosen, no sample is
			// addressable and Marking reports NaN.
			get { return Operable && stepIndex < trace.Data.Count && index < trace.Data[stepIndex].Data.Count && (userIndex != int.MaxValue || !Interlacing); }
		}

		private bool Interlacing
		{
			get
			{
				// Interlacing == true ≡ インデックスが直接でないなら補間値を使う
				// 出力サンプル数より少ないから補間値を使う
				int alignment = trace.SampleAlignment;
				int gain = trace.SampleIndexGain;
				int division = trace.SampleDivision;
				// For example, alignment 3, gain 2 and division 4 give ((3 - 1) * 2 + 1) * 4 = 20,
				// so a step with fewer than 20 samples counts as interlacing.
				int frame = ((alignment - 1) * gain + 1) * division;	// 出力サンプル数は最大で frame 個

				return trace.Data[stepIndex].Data.Count < frame;
			}
		}

		private void SetEnabled(bool value)
		{
			// The method acts only on a real change. OnEndChange sits in finally, so a throwing
			// handler still closes the OnBeginChange bracket.
			if (gui.Enabled != value)
			{
				OnBeginChange();
				try
				{
					gui.Enabled = value;
					markingChanged(this, EventArgs.Empty);
				}
				finally
				{
					OnEndChange();
				}
			}
		}

		private void SetMarkerOn(bool value)
		{
			if (gui.MarkerOn != value)
			{
				OnBeginChange();
				try
				{
					gui.MarkerOn = value;
					markingChanged(this, EventArgs.Empty);
				}
				finally
				{
					OnEndChange();
				}
			}
		}

		private Sample<IQualifiedDouble, IQualifiedDouble> GetSample(int index)
		{
			GraphTraceStepData data = trace.Data[stepIndex];
			// The requested index is clamped into 0 to Count - 1 of the current step before it is
			// read.
			Sample<double, double> sample = data.Data[Math.Max(0, Math.Min(index, data.Data.Count - 1))];
			double x = sample.X;
			double y = data.Data[Math.Max(0, Math.Min(index, data.Data.Count - 1))].Y;
			return new Sample<IQualifiedDouble, IQualifiedDouble>(new QualifiedDouble(x), new QualifiedDouble(y));
		}

		private Sample<IQualifiedDouble, IQualifiedDouble> GetSample()
		{
			Sample<double, double> sample = trace.Data[stepIndex].Data[index];
			return new Sample<IQualifiedDouble, IQualifiedDouble>(new QualifiedDouble(sample.X), new QualifiedDouble(trace.Data[stepIndex].Data[index].Y));
		}

		private bool UpdateIndices(KeyValuePair<int, int> indices)
		{
			// The comparison is made against the resolved positions. An unchanged request
			// therefore leaves the stored indices as they were and lets the caller skip raising
			// the event.
			if (indices.Key == stepIndex && indices.Value == index)
			{
				return false;
			}
			SetIndices(indices);
			return true;
		}

		private KeyValuePair<int, int> FindNearby(GraphMapper mapper, Point point)
		{
			// Compares squared pixel distances, which is enough because only the ordering matters.
			// The strict comparison keeps the first of equally near samples. With no samples at
			// all, the current position is returned.
			double nearby = double.MaxValue;
			KeyValuePair<int, int> pos = new KeyValuePair<int, int>(stepIndex, index);
			for (int step = 0; step < trace.Data.Count; ++step)
			{
				for (int index = 0; index < trace.Data[step].Data.Count; ++index)
				{
					PointF dot = mapper.Map(trace.Data[step].Data[index].X, trace.Data[step].Data[index].Y);
					double dx = (dot.X - point.X);
					double dy = (dot.Y - point.Y);
					double distance = dx * dx + dy * dy;
					if (nearby > distance)
					{
						nearby = distance;
						pos = new KeyValuePair<int, int>(step, index);
					}
				}
			}
			return pos;
		}

		private KeyValuePair<int, int> FindNext(int travel)
		{
			switch (Math.Sign(travel))
			{
				case 1:
					return FindForward(travel);
				case -1:
					return FindBackward(travel);
				case 0:
				default:
					return new KeyValuePair<int, int>(stepIndex, index);
			}
		}

		private KeyValuePair<int, int> FindForward(int travel)
		{
			IGraphTraceData data = trace.Data;
			int total = GetTotalLength(data);
			if (total < 2)
			{
				return new KeyValuePair<int, int>(stepIndex, index);
			}
			// Travel is reduced modulo the total sample count across all steps, so whole laps are
			// dropped. With fewer than 2 samples in total there is no other position to move to.
			travel = Math.Abs(travel) % total;
			int currentIndex = index;
			for (int sectionIndex = 0, dataCount = data.Count; sectionIndex < dataCount + 1; ++sectionIndex)
			{
				// The walk starts at the current step and wraps around the steps. The extra
				// iteration, dataCount + 1, allows a return to the starting step. For example,
				// with step lengths 5 and 3, at (0, 3) with travel 4: 3 + 4 = 7 is past 5, so
				// travel becomes 2 and the walk lands on (1, 2).
				int dataIndex = (stepIndex + sectionIndex % dataCount) % dataCount;
				int lengthOfData = data[dataIndex].Data.Count;
				if (lengthOfData != 0)
				{
					int newIndex = currentIndex + travel;
					if (newIndex < lengthOfData)
					{
						return new KeyValuePair<int, int>(dataIndex, newIndex);
					}
					// The remaining samples of this step, counting the move onto the next step's
					// first sample, are subtracted from travel.
					travel -= lengthOfData - currentIndex;
					currentIndex = 0;
				}
			}
			return new KeyValuePair<int, int>(stepIndex, index);
		}

		private KeyValuePair<int, int> FindBackward(int travel)
		{
			IGraphTraceData data = trace.Data;
			int total = GetTotalLength(data);
			if (total < 2)
			{
				return new KeyValuePair<int, int>(stepIndex, index);
			}
			travel = Math.Abs(travel) % total;
			int currentIndex = index;
			for (int sectionIndex = 0, dataCount = data.Count; sectionIndex < dataCount + 1; ++sectionIndex)
			{
				// The walk goes through the steps in reverse with wraparound. A currentIndex of -1
				// means the walk enters a step from its end. For example, with step lengths 5 and
				// 3, at (1, 1) with travel 3: 1 - 3 < 0, so travel becomes 2 and the walk lands on
				// (0, 5 - 2) = (0, 3).
				int dataIndex = (stepIndex - sectionIndex % dataCount + dataCount) % dataCount;
				int lengthOfData = data[dataIndex].Data.Count;
				if (lengthOfData != 0)
				{
					int newIndex = currentIndex < 0 ? lengthOfData - travel : currentIndex - travel;
					if (newIndex >= 0)
					{
						return new KeyValuePair<int, int>(dataIndex, newIndex);
					}
					travel -= currentIndex < 0 ? lengthOfData : currentIndex;
					currentIndex = -1;
				}
			}
			return new KeyValuePair<int, int>(stepIndex, index);
		}

		private void gui_Notify(object sender, EventArgs args)
		{
			OnBeginChange();
			try
			{
				// Each notification flips MarkerOn. Turning the marker on discards the user's
				// position, so it returns to the default.
				gui.MarkerOn = !gui.MarkerOn;
				if (gui.MarkerOn)
				{
					ResetIndices();
					// 有効にするたびに位置を決めなおす -> スキップ＆マーカー移動の結果に関わらず、タイマー測定トレースの最後の位置がデフォルトになる
				}
				markingChanged(this, EventArgs.Empty);
			}
			finally
			{
				OnEndChange();
			}
		}

		private void WorkOn(object sender, EventArgs e)
		{
			OnBeginChange();	// これ以降の一連の操作で画面を書き換えない
			try
			{
				// トレースデータが更新された = ポイントが移動しているかもしれない
				markingChanged(this, EventArgs.Empty);
			}
			finally
			{
				OnEndChange();	// 画面を更新
			}
		}

		/// <summary>
		/// Sums the sample counts of all steps; the backward and forward searches wrap modulo this
		/// total.
		/// </summary>
		private static int GetTotalLength(IGraphTraceData data)
		{
			int step = 0;
			for (int i = 0; i < data.Count; ++i)
			{
				step += data[i].Data.Count;
			}
			return step;
		}

		private static Sample<IQualifiedDouble, IQualifiedDouble> CreateNaN()
		{
			// A NaN pair is the value reported when there is no marked position.
			return new Sample<IQualifiedDouble, IQualifiedDouble>(new QualifiedDouble(double.NaN), new QualifiedDouble(double.NaN));
		}

		private void SetIndices(KeyValuePair<int, int> indices)
		{
			userStepIndex = indices.Key;
			userIndex = indices.Value;
		}

		private void ResetIndices()
		{
			// int.MaxValue is the sentinel for "not chosen" that stepIndex, index and Addressable
			// test for.
			userStepIndex = int.MaxValue;
			userIndex = int.MaxValue;
		}

		private static void Fallback(object sender, EventArgs args)
		{
		}

		private event EventHandler markingChanged;

		private IGraphTrace trace;
		private GraphTraceMarkerStyleSetting style;
		private IGraphTraceMarkerUI gui;
		private int userStepIndex;
		private int userIndex;
	}
}
