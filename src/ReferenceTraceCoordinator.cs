/*
 * Coordinates a reference trace dialog with a graph trace exposure. The launcher's Notify toggles
 * the dialog open or closed, while capture and dialog events call into the exposure. After each
 * change the exposure's keys are re-read into a cached list, which is pushed to the dialog while
 * one is open. Loading and storing run on a worker thread behind a modal wait indicator.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.Nls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class ReferenceTraceCoordinator : RetentiveDialogOperation, IDisposable
	{
		private IGraphTraceExposure exposure;
		/// <summary>
		/// Cached copy of the exposure's keys, re-read after changes and handed to the dialog on
		/// association and sync.
		/// </summary>
		private IList<KeyValuePair<KeyValuePair<DateTime, string>, KeyValuePair<bool, bool>>> keys;
		private ITraceCaptureUI capture;
		private IToolDialogLauncherUI launcher;
		private ReferenceTraceDialog dialog;
		/// <summary>
		/// Shared signature of the worker-thread Load and Store overloads, so either can be started
		/// with BeginInvoke.
		/// </summary>
		private delegate void FileOperation(IWaitIndicator indicator, string path);
		private IMessenger messenger;

		public ReferenceTraceCoordinator(IGraphTraceExposure exposure, ITraceCaptureUI capture, IToolDialogLauncherUI launcher)
		{
			this.exposure = Typesafe.ThrowForNull(exposure);
			this.keys = this.exposure.GetKeys();
			this.capture = Typesafe.ThrowForNull(capture);
			this.capture.Capturing += (sender, args) => ExposeWorking();
			this.launcher = Typesafe.ThrowForNull(launcher);
			// Each launcher notification opens the dialog if none exists, otherwise closes it.
			this.launcher.Notify += (sender, args) => ToggleOperation();
			this.dialog = null;
			this.messenger = new DefaultMessenger();
		}

		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
				this.EndOperation();
		}

		public void Dispose()
		{
			this.Dispose(true);
		}

		public void SetMessenger(IMessenger messenger)
		{
			// Null restores a DefaultMessenger, so the error handlers in Load and Store always
			// have a messenger.
			this.messenger = ((null == messenger) ? new DefaultMessenger() : messenger);
		}

		protected override Form GetOperatingDialog()
		{
			return this.dialog;
		}

		protected override void EndOperatingDialog()
		{
			this.EndOperation();
		}

		/// <summary>
		/// Seeds the reference UI with the cached keys and routes its key, erase, expose, invert,
		/// load and store events here.
		/// </summary>
		private void Associate(IReferenceTraceUI reference)
		{
			reference.SetKeys(this.keys);
			reference.Keyed += (sender, args) => this.ActivateKeyed(args.Value);
			reference.Unkeyed += (sender, args) => this.Inactivate();
			reference.ErasingKeyed += (sender, args) => this.EraseKeyed(args.Value);
			reference.ExposingKeyed += (sender, args) => this.Expose(args.Value);
			reference.InvertingKeyed += Invert;
			reference.Loading += Load;
			reference.Storing += Store;
		}

		private bool ToggleOperation()
		{
			// BeginOperation returns false when a dialog already exists, so EndOperation then
			// closes it; because EndOperation returns false, the result is true only when a dialog
			// was opened.
			return this.BeginOperation() || this.EndOperation();
		}

		private bool BeginOperation()
		{
			// Early exit if already dialog available.
			if (null != this.dialog)
				return false;
			// Create a dialog for reference track setup.
			this.launcher.Checked = true;
			(this.dialog = new ReferenceTraceDialog()).FormClosed += (sender, args) => this.EndOperation();
			// Closing the dialog by any means routes through EndOperation, so the launcher check
			// state and working trace follow it.
			this.Associate(this.dialog.ReferenceTrace);
			this.launcher.ShowNearby(this.dialog);
			return true;
		}

		private bool EndOperation()
		{
			// The early return lets this run repeatedly, from FormClosed, the launcher toggle and
			// Dispose, without touching a released dialog.
			if (null == this.dialog)
				return false;
			// Remove the visual control.
			this.dialog.Hide();
			this.dialog.Dispose();
			this.dialog = null;
			// Sync control state.
			this.launcher.Checked = false;
			this.Inactivate();
			return false;
		}

		private void ExposeWorking()
		{
			this.exposure.ExposeWorking();
			this.SyncKeys();
		}

		/// <summary>
		/// Refreshes the cached keys but, unlike SyncKeys, does not push them to the dialog; Invert
		/// does the same.
		/// </summary>
		private void Expose(KeyValuePair<int, bool> exposing)
		{
			this.exposure.ExposeAt(exposing.Key, exposing.Value);
			this.keys = this.exposure.GetKeys();
		}

		private void ActivateKeyed(int index)
		{
			this.exposure.WorkAt(index);
		}

		private void Invert(IReferenceTraceUI sender, GenericEventArgs<KeyValuePair<int, bool>> args)
		{
			this.Invert(args.Value);
		}

		private void Invert(KeyValuePair<int, bool> inverting)
		{
			this.exposure.InvertAt(inverting.Key, inverting.Value);
			this.keys = this.exposure.GetKeys();
		}

		private void Inactivate()
		{
			this.exposure.EndWorking();
		}

		private void EraseKeyed(int index)
		{
			this.exposure.RemoveAt(index);
			this.SyncKeys();
		}

		private void Load(object sender, FileOp.EventArgs args)
		{
			try
			{
				IWaitIndicator indicator = new WaitIndicatorForm();
				FileOperation load = this.Load;
				// The load runs on a thread-pool worker while ShowDialog blocks this thread. The
				// worker's finally calls End on the indicator whatever the outcome. The wait and
				// EndInvoke then rethrow any worker exception into the handlers below.
				IAsyncResult async = load.BeginInvoke(indicator, args.Path, null, load);
				indicator.ShowDialog();
				async.AsyncWaitHandle.WaitOne();
				load.EndInvoke(async);
			}
			catch (NlsException e) { this.messenger.Notify(e); args.Cancel = true; }
			catch (ApplicationException e) { this.messenger.Notify(e); args.Cancel = true; }
			catch (SystemException e) { this.messenger.Notify(e); args.Cancel = true; }
			catch (Exception e) { this.messenger.Notify(e); args.Cancel = true; }
		}

		private void Load(IWaitIndicator indicator, string path)
		{
			try
			{
				this.Load(path);
			}
			finally
			{
				indicator.End();
			}
		}

		private void Load(string path)
		{
			this.exposure.LoadTrackFrom(path);
			if (null == this.dialog)
				return;
			// Runs on the worker thread, so the dialog update is marshalled to the UI thread.
			this.keys = this.exposure.GetKeys();
			// Holding the dialog in a local makes the marshalled call act on the same instance
			// even if the field changes meanwhile.
			ReferenceTraceDialog target = this.dialog;
			target.Invoke((MethodInvoker)(() => target.ReferenceTrace.SetKeys(this.keys)));
		}

		private void Store(object sender, FileOp.EventArgs args)
		{
			try
			{
				IWaitIndicator indicator = new WaitIndicatorForm();
				FileOperation store = this.Store;
				IAsyncResult async = store.BeginInvoke(indicator, args.Path, null, store);
				indicator.ShowDialog();
				async.AsyncWaitHandle.WaitOne();
				store.EndInvoke(async);
			}
			catch (NlsException e) { this.messenger.Notify(e); args.Cancel = true; }
			catch (ApplicationException e) { this.messenger.Notify(e); args.Cancel = true; }
			catch (SystemException e) { this.messenger.Notify(e); args.Cancel = true; }
			catch (Exception e) { this.messenger.Notify(e); args.Cancel = true; }
		}

		private void Store(IWaitIndicator indicator, string path)
		{
			try
			{
				this.Store(path);
			}
			finally
			{
				indicator.End();
			}
		}

		private void Store(string path)
		{
			// Without an open dialog there is no keyed index to store, so nothing is written.
			if (null == this.dialog)
				return;
			this.exposure.StoreTrackTo(path, this.dialog.ReferenceTrace.KeyedIndex);
		}

		private void SyncKeys()
		{
			this.keys = this.exposure.GetKeys();
			if (null == this.dialog)
				return;
			this.dialog.ReferenceTrace.SetKeys(this.keys);
		}
	}
}
