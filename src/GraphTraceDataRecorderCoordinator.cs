/*
 * Opens, refreshes and closes a trace-recorder dialog for an IGraphTraceDataRecorder, and computes
 * rounded axis ranges from the recorder's trace data. Each Notify from the launcher toggles the
 * dialog. StartSetting wires the dialog controls, a UI proxy and a data selector to the recorder,
 * and EndSetting copies the Recording switch back and drops all three. BeginTrace and EndTrace
 * lock and unlock editing around a trace. File loads and stores run on a worker thread while a
 * modal wait indicator is shown. GetAxisScales and GetGraphGridDefinition must be assigned before
 * GetOptimizedRange is called.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.GuiModels.Applications;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	#region GraphTraceDataRecorderCoordinator
	public class GraphTraceDataRecorderCoordinator : RetentiveDialogOperation, IDisposable
	{
		private IGraphTraceDataRecorder recorder;
		private IToolDialogLauncherUI launcher;
		/// <summary>
		/// Non-null only while the dialog is open; proxy and selector are created and cleared
		/// together with it, so their null state matches the dialog's.
		/// </summary>
		private TraceRecorderDialog dialog;
		private IMessenger messenger;
		private GraphTraceDataRecorderUIProxy proxy;
		private DataSelectorCoordinator<ExtendedSample<IQualifiedDouble>[][]> selector;
		/// <summary>
		/// Kept across dialog openings, so a dialog opened during a trace starts locked; false
		/// between BeginTrace and EndTrace.
		/// </summary>
		private bool dialogEditable;

		#region freezed functional component and data :)
		/// <summary>
		/// Must be set before GetOptimizedRange; element 0 is the X axis scale and element 1 the Y
		/// axis scale.
		/// </summary>
		public System.Func<AxisScale[]> GetAxisScales
		{
			get;
			set;
		}

		/// <summary>
		/// Must be set before GetOptimizedRange; each axis's tick count minus one gives its number
		/// of linear divisions.
		/// </summary>
		public System.Func<GraphGridDefinition> GetGraphGridDefinition
		{
			get;
			set;
		}
		#endregion freezed functional component

		public GraphTraceDataRecorderCoordinator(IGraphTraceDataRecorder recorder, IToolDialogLauncherUI launcher)
		{
			this.recorder = Typesafe.ThrowForNull(recorder);
			this.launcher = Typesafe.ThrowForNull(launcher);
			// Each Notify from the launcher opens the dialog if it is closed, or closes it if it
			// is open.
			this.launcher.Notify += new EventHandler(ToggleOperation);
			this.dialog = null;
			// SetMessenger falls back to a new DefaultMessenger when given null, so messenger is
			// never null.
			this.messenger = new DefaultMessenger();
			this.proxy = null;
			this.selector = null;
			this.dialogEditable = true;
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing) {
				// Closing the dialog here also copies its Recording switch back to the recorder.
				EndSetting();
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}

		public void SetMessenger(IMessenger messenger)
		{
			this.messenger = (messenger == null) ? new DefaultMessenger() : messenger;
		}

		public void BeginTrace()
		{
			// If the dialog is closed, only the flag is set, and StartSetting applies it when the
			// dialog opens.
			this.dialogEditable = false;
			if (this.dialog != null) {
				this.dialog.TraceRecorder.Editable = this.dialogEditable;
			}
		}

		public void EndTrace()
		{
			this.dialogEditable = true;
			// RefreshSetting pulls the recorder's state into an open dialog and unlocks it before
			// the recorder is told the trace is complete.
			this.RefreshSetting();
			this.recorder.Complete();
		}

		public void TrackLast()
		{
			this.recorder.TrackLast();
		}

		protected override Form GetOperatingDialog()
		{
			return this.dialog;
		}

		protected override void EndOperatingDialog()
		{
			EndSetting();
		}

		#region trace recorder dialog setting
		private void StartSetting()
		{
			// Does nothing when the dialog already exists, so repeated calls never create a second
			// dialog.
			if (this.dialog == null) {
				this.dialog = new TraceRecorderDialog();
				// Closing the form with its own close box also goes through EndSetting, which
				// clears the fields.
				this.dialog.FormClosed += new FormClosedEventHandler(EndSetting);
				// The proxy must exist before the three numeric coordinators below receive its
				// sub-proxies.
				this.proxy = new GraphTraceDataRecorderUIProxy(this.recorder, dialog.TraceRecorder.ReplaySetting);
				this.proxy.RecordingDepthChanged += new EventHandler(UpdateSelector);
				this.dialog.TraceRecorder.Recording = this.recorder.Recording;
				this.dialog.TraceRecorder.ReplayIntervalCoordinator.Proxy = this.proxy.ReplayIntervalProxy;
				this.dialog.TraceRecorder.MaximumRecordsCoordinator.Proxy = this.proxy.MaximumRecordsProxy;
				this.dialog.TraceRecorder.RecordingIntervalCoordinator.Proxy = this.proxy.RecordingIntervalProxy;
				this.dialog.TraceRecorder.RecordingChanged += new EventHandler(SwitchRecording);
				this.dialog.TraceRecorder.Loading += new Agilent.B1500.GuiModels.Applications.FileOp.EventHandler(Load);
				this.dialog.TraceRecorder.Storing += new Agilent.B1500.GuiModels.Applications.FileOp.EventHandler(Store);
				// The selector links the recorder's records to the dialog. Update fills it now,
				// and it runs again whenever the proxy reports a changed recording depth.
				this.selector = new DataSelectorCoordinator<ExtendedSample<IQualifiedDouble>[][]>(this.recorder, this.dialog.TraceRecorder);
				this.selector.DefaultSeek = 1;
				// Moving the selection recalls that record from the recorder.
				this.selector.SelectChanged += new EventHandler(RecallSelected);
				this.selector.Update();
				this.dialog.TraceRecorder.Editable = this.dialogEditable;
				// Checked mirrors the open state on the launcher; EndSetting clears it.
				this.launcher.Checked = true;
				this.launcher.ShowNearby(this.dialog);
			}
		}

		private void EndSetting()
		{
			// The null check makes this a no-op when there is no dialog, so Dispose,
			// EndOperatingDialog, ToggleOperation and FormClosed can all call it.
			if (this.dialog != null) {
				// The dialog's Recording switch is saved before the dialog is disposed.
				this.recorder.Recording = this.dialog.TraceRecorder.Recording;
				if (this.dialog.Visible) {
					this.dialog.Hide();
				}
				this.dialog.Dispose();
				this.dialog = null;
				this.proxy = null;
				this.selector = null;
				this.launcher.Checked = false;
			}
		}

		private void RefreshSetting()
		{
			// Without a dialog nothing is refreshed; the next StartSetting reads the recorder
			// afresh.
			if (this.dialog != null) {
				this.dialog.TraceRecorder.Recording = this.recorder.Recording;
				((INumericProxyManip)this.dialog.TraceRecorder.RecordingIntervalCoordinator.Proxy).AssertValueChange();
				((INumericProxyManip)this.dialog.TraceRecorder.MaximumRecordsCoordinator.Proxy).AssertValueChange();
				((INumericProxyManip)this.dialog.TraceRecorder.RecordingIntervalCoordinator.Proxy).AssertValueChange();
				// The selector is updated because a trace or a load can change the number of
				// records.
				this.selector.Update();
				this.dialog.TraceRecorder.Editable = this.dialogEditable;
				this.launcher.Checked = true;
			}
		}
		#endregion trace recorder dialog setting
		
		#region events processing
		private void ToggleOperation(object sender, EventArgs args)
		{
			if (this.dialog != null) {
				EndSetting();
			}
			else {
				StartSetting();
			}
		}
		
		private void UpdateSelector(object sender, EventArgs args)
		{
			this.selector.Update();
		}

		private void SwitchRecording(object sender, EventArgs args)
		{
			this.recorder.Recording = this.dialog.TraceRecorder.Recording;
		}

		private void EndSetting(object sender, FormClosedEventArgs args)
		{
			EndSetting();
		}
		
		private void RecallSelected(object sender, EventArgs args)
		{
			this.recorder.RecallAt(this.selector.SelectedIndex);
		}

		private void Load(object sender, Agilent.B1500.GuiModels.Applications.FileOp.EventArgs args)
		{
			try {
				// The indicator is shown modally on the UI thread while the FileOperation delegate
				// runs the load on a pool thread. This keeps the message loop alive for the
				// worker's dialog.Invoke.
				IWaitIndicator indicator = new WaitIndicatorForm();
				var method = new FileOperation(Load);
				var result = method.BeginInvoke(indicator, args.Path, null, method);
				indicator.ShowDialog();
				// WaitOne ensures the worker has finished before EndInvoke, which rethrows any
				// exception from the worker so the handlers below catch it.
				result.AsyncWaitHandle.WaitOne();
				method.EndInvoke(result);
			}
			catch (NlsException ex) {
				this.messenger.Notify(ex);
				// Any failure is reported through the messenger and cancels the file operation for
				// the dialog.
				args.Cancel = true;
			}
			catch (ApplicationException ex) {
				this.messenger.Notify(ex);
				args.Cancel = true;
			}
			catch (SystemException ex) {
				this.messenger.Notify(ex);
				args.Cancel = true;
			}
			catch (Exception ex) {
				this.messenger.Notify(ex);
				args.Cancel = true;
			}
		}

		private void Load(IWaitIndicator indicator, string path)
		{
			try {
				Load(path);
			}
			finally {
				// End sits in finally so it is reached whether or not the load throws.
				indicator.End();
			}
		}

		/// <summary>
		/// Runs on the worker thread; RefreshSetting is handed to the dialog's UI thread, also
		/// after a file that fails part way, so the slider matches what is left.
		/// </summary>
		private void Load(string path)
		{
			try {
				this.recorder.LoadTrackListFrom(path);
			}
			finally {
				this.dialog.Invoke(new MethodInvoker(RefreshSetting));
			}
		}

		private void Store(object sender, Agilent.B1500.GuiModels.Applications.FileOp.EventArgs args)
		{
			try {
				IWaitIndicator indicator = new WaitIndicatorForm();
				var method = new FileOperation(Store);
				// Uses the same pattern as the load handler: worker thread, modal indicator, and
				// EndInvoke surfacing worker exceptions.
				var result = method.BeginInvoke(indicator, args.Path, null, method);
				indicator.ShowDialog();
				result.AsyncWaitHandle.WaitOne();
				method.EndInvoke(result);
			}
			catch (NlsException ex) {
				this.messenger.Notify(ex);
				args.Cancel = true;
			}
			catch (ApplicationException ex) {
				this.messenger.Notify(ex);
				args.Cancel = true;
			}
			catch (SystemException ex) {
				this.messenger.Notify(ex);
				args.Cancel = true;
			}
			catch (Exception ex) {
				this.messenger.Notify(ex);
				args.Cancel = true;
			}
		}

		private void Store(IWaitIndicator indicator, string path)
		{
			try {
				Store(path);
			}
			finally {
				indicator.End();
			}
		}
		
		private void Store(string path)
		{
			// Unlike Load(string), storing does not refresh the dialog afterwards.
			recorder.StoreTrackListTo(path);
		}

		/// <summary>
		/// Shared signature for the load and store workers, so BeginInvoke can run either one with
		/// the indicator and path.
		/// </summary>
		private delegate void FileOperation(IWaitIndicator indicator, string path);
		#endregion events processing

		#region data context element
		/// <summary>
		/// Returns null when the recorder has no data, no steps, a null first step or an empty
		/// first step. Otherwise element 0 is the X range and element 1 the Y range, and an axis
		/// whose bounds are NaN gets NaN to NaN.
		/// </summary>
		public RangeD[] GetOptimizedRange()
		{
			// The recorder must also implement IGraphTrace, or this cast throws
			// InvalidCastException.
			IGraphTraceData data = ((IGraphTrace)recorder).Data;
			if (data == null) return null;

			AxisScale[] scales = this.GetAxisScales();
			if (data.Count <= 0 || data[0] == null || data[0].Data.Count <= 0)
				return null;

			double minX, maxX, minY, maxY;
			// The first sample of the first step seeds all four bounds.
			Sample<double, double> state = data[0].Data[0];
			minX = state.X;
			maxX = minX;
			state = data[0].Data[0];
			minY = state.Y;
			maxY = minY;
			// Smallest positive values, used for log axes whose range crosses zero.
			double minXPositive = Double.MaxValue;
			double minYPositive = Double.MaxValue;

			for (int sequence = 0; sequence < data.Count; sequence++) {
				for (int time = 0; time < data[sequence].Data.Count; time++) {
					Sample<double, double> current = data[sequence].Data[time];

					// On a log axis zeros are kept out of the minimum: a zero minimum is replaced
					// by the next sample, and a smaller sample that is zero is skipped.
					if (scales[0] == AxisScale.Log && minX == 0) {
						minX = current.X;
					}
					else if (current.X < minX) {
						if (scales[0] == AxisScale.Linear || current.X != 0)
							minX = current.X;
					}
					else if (current.X > maxX) {
						maxX = current.X;
					}

					if ((scales[0] == AxisScale.Log) && current.X > 0.0 && minXPositive > current.X) {
						minXPositive = current.X;
					}

					if (scales[1] == AxisScale.Log && minY == 0) {
						minY = current.Y;
					}
					else if (current.Y < minY) {
						if (scales[1] == AxisScale.Linear || current.Y != 0)
							minY = current.Y;
					}
					else if (current.Y > maxY) {
						maxY = current.Y;
					}

					if ((scales[1] == AxisScale.Log) && current.Y > 0.0 && minYPositive > current.Y) {
						minYPositive = current.Y;
					}
				}
			}

			GraphGridDefinition grid = this.GetGraphGridDefinition();
			if (Double.IsNaN(minX) || Double.IsNaN(maxX)) {
				minX = Double.NaN; maxX = Double.NaN;
			}
			else if (scales[0] == AxisScale.Linear) {
				// Ticks minus one gives the number of divisions; for example, 11 ticks give 10.
				GetOptimizedRangeLinear(ref minX, ref maxX, (grid.HorizontalTicks.Count - 1));
			}
			else if (scales[0] == AxisScale.Log) {
				// A range from negative to positive has no log form, so the minimum moves to the
				// smallest positive sample.
				if (minX * maxX < 0.0) {
					minX = minXPositive;
				}
				GetOptimizedRangeLog(ref minX, ref maxX);
			}

			if (Double.IsNaN(minY) || Double.IsNaN(maxY)) {
				minY = Double.NaN; maxY = Double.NaN;
			}
			else if (scales[1] == AxisScale.Linear) {
				GetOptimizedRangeLinear(ref minY, ref maxY, grid.VerticalTicks.Count - 1);
			}
			else if (scales[1] == AxisScale.Log) {
				if (minY * maxY < 0.0) {
					minY = minYPositive;
				}
				GetOptimizedRangeLog(ref minY, ref maxY);
			}

			RangeD[] ranges = {new RangeD(minX, maxX), new RangeD(minY, maxY)};
			return ranges;
		}

		/// <summary>
		/// Widens min and max to multiples of a round interval so that gridCount divisions cover
		/// them. Example with 0.3 to 7.6 over 10 divisions: the interval 0.73 becomes 0.7, giving 0
		/// to 7.0, which misses 7.6. The interval then grows by 0.1 to about 0.8, giving 0 to about
		/// 8, which fits.
		/// </summary>
		private void GetOptimizedRangeLinear(ref double min, ref double max, int gridCount)
		{
			double minOriginal = min;
			double maxOriginal = max;
			// Non-finite bounds yield NaN to NaN; equal bounds are returned unchanged.
			if (Double.IsNaN(min) || Double.IsInfinity(min) || Double.IsNaN(max) || Double.IsInfinity(max)) {
				min = Double.NaN; max = Double.NaN; return;
			}
			if (min ==  max) {
				return;
			}
			// Without ticks (a linear span under 10p) the grid's usual ten divisions are used: a
			// single division starts on a multiple of the interval and can never straddle zero.
			if (gridCount < 2) {
				gridCount = 10;
			}

			double interval = (max - min) / (double)gridCount;
			double factor = 1;
			// factor is the power of ten that lifts the interval to at least 1; for example, 10
			// for 0.73.
			while ((Math.Abs(interval * factor) < 1)) {
				factor = factor * 10.0;
			}

			double intervalShift = interval * factor;
			
			// Truncates toward zero, so negative values are rounded up rather than down.
			Func<double, double> floor = (double value) => { return (value >= 0) ? Math.Floor(value) : Math.Ceiling(value); };
			// Keeps only the integer part of the shifted interval: 7.3 becomes 7, so 0.73 becomes
			// 0.7.
			interval = Math.Abs(floor(intervalShift) / factor);
			double minModify;
			double maxModify;
			while (true) {
				// Starts one step below and moves up to the largest multiple of the interval that
				// is not above minOriginal. Its count outgrows an int when the values lie far from
				// zero against their span, e.g. readings that all sit at a compliance.
				long minShift = (long)(minOriginal / interval) - 1;
				while (minOriginal - interval * minShift >= interval) {
					minShift++;
				}

				minModify = interval * minShift;
				// The top is exactly gridCount intervals above the bottom.
				maxModify = minModify + (interval * gridCount);

				if ((minModify <= minOriginal && maxOriginal <= maxModify)) {
					break;
				}

				// The growth step depends on the shifted interval: 0.1, 0.2, 0.5 or 1.0, divided
				// by factor. For example, a shifted value of 7 adds 1.0 / 10 = 0.1 to the interval
				// 0.7.
				double modifyShift = Math.Abs(interval * factor);
				double modify;
				if (1 <= modifyShift && modifyShift < 2) { modify = 0.1; }
				else if (2 <= modifyShift && modifyShift < 3) { modify = 0.2; }
				else if (3 <= modifyShift && modifyShift < 5) { modify = 0.5; }
				else if (5 <= modifyShift && modifyShift < 9) { modify = 1.0; }
				else {modify = 1.0;}

				if (interval < 0) {
					modify = modify * -1;
				}
				interval = interval + (modify / factor);
			}
			min = minModify;
			max = maxModify;
		}

		/// <summary>
		/// Widens a range of one sign to whole powers of ten, so 0.003 to 250 becomes 0.001 to
		/// 1000. An all-negative range is mirrored, widened and mirrored back, so -250 to -0.003
		/// becomes -1000 to -0.001. Ranges that are non-finite, empty, or that touch or cross zero
		/// come back as NaN to NaN. The return value is the new lower power of ten, taken from the
		/// mirrored range when negative.
		/// </summary>
		private double GetOptimizedRangeLog(ref double min, ref double max)
		{
			if (Double.IsNaN(min) || Double.IsInfinity(min) || Double.IsNaN(max) || Double.IsInfinity(max) || min == max) {
				min = Double.NaN; max = Double.NaN; return Double.NaN;
			}
			if (min >= 0 && max <= 0 || min <= 0 && max >= 0) {
				min = Double.NaN; max = Double.NaN; return Double.NaN;
			}

			bool isNegative = min < 0;
			double minOriginal = min;
			double maxOriginal = max;
			if (isNegative) {
				min = -maxOriginal;
				max = -minOriginal;
			}

			double minFact = GetDigitFact(min);
			double maxFact = GetDigitFact(max);
			if (min != 0 && Math.Round(minFact, MSDigit) > Math.Round(min, MSDigit)) {
				minFact /= 10.0;
			}
			// An exact power stays put: 1000 gives a digit factor of 100, which is below 1000, so
			// it goes back to 1000. 250 also gives 100 and becomes 1000.
			if (maxFact < max) {
				maxFact *= 10.0;
			}

			min = minFact;
			max = maxFact;

			if (isNegative) {
				double swap = max;
				max = -min;
				min = -swap;
			}

			return minFact;
		}

		/// <summary>
		/// Returns a power of ten near the value. For 1 or more, it is the largest one at which
		/// value / scale is at most 10 (250 gives 100). Below 1, it is the first one at which value
		/// / scale, rounded to MSDigit places, reaches 1 (0.003 gives 0.001), and never smaller
		/// than resolution.
		/// </summary>
		private double GetDigitFact(double value)
		{
			double scale = 1.0;

			if (value >= 1.0) {
				while (value / scale > 10.0) {
					scale *= 10.0;
				}
			}
			else {
				// Rounding to MSDigit places absorbs the error from repeated division by ten, so
				// 0.003 / 0.001 counts as 3.
				while (Math.Round(value / scale, MSDigit) < 1.0) {
					scale /= 10.0;
					if (scale < resolution) {
						scale = resolution; break;
					}
				}
			}

			return scale;
		}

		/// <summary>
		/// Lower limit for the scale below 1; it also stops the loop for zero or very small values.
		/// </summary>
		static readonly double resolution = Math.Pow(10.0, -15);
		const int MSDigit = 8;	// most significant digit...
		#endregion data context element
	}
	#endregion GraphTraceDataRecorderCoordinator
}
