/*
 * Opens a trace tracker dialog from a launcher button and mirrors the tracker's key list into it.
 * The tracker's Tracked event reloads the keys and makes the first one the working trace. It then
 * refreshes the open dialog or, when none is open, the launcher's enabled state. Launcher presses
 * toggle the dialog, and the dialog's select and erase requests go back to the tracker by index.
 * BeginTrace and EndTrace lock interaction while a trace runs.
 */
using Agilent.B1500.GuiModels;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Opens the trace tracker dialog from its launcher and keeps its list of tracked traces in
    /// step with the tracker.
    /// </summary>
    public class TraceTrackerCoordinator : RetentiveDialogOperation, IDisposable
    {
        private IGraphTraceTracker tracker;
        private IList<KeyValuePair<DateTime, string>> keys;
        private IToolDialogLauncherUI launcher;
        private TraceTrackerDialog dialog;
        /// <summary>
        /// True between BeginTrace and EndTrace; while it is set, Operable is false.
        /// </summary>
        private bool locking;

        public TraceTrackerCoordinator(IGraphTraceTracker tracker, IToolDialogLauncherUI launcher)
        {
            this.tracker = Typesafe.ThrowForNull(tracker);
            this.tracker.Tracked += (sender, args) => Track();
            this.keys = this.tracker.GetKeys();

            this.launcher = Typesafe.ThrowForNull(launcher);
            this.launcher.Notify += (sender, args) => ToggleOperation();
            // Enabled only with two or more keys, e.g. a single key leaves the launcher disabled.
            this.launcher.Enabled = this.keys.Count > 1;

            this.dialog = null;
            this.locking = false;
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                EndOperation();
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public void BeginTrace()
        {
            // With no dialog open, the launcher's enabled state is left unchanged here.
            this.locking = true;
            if (this.dialog == null)
            {
                return;
            }
            this.dialog.TraceTracker.Enabled = Operable;
        }

        public void EndTrace()
        {
            this.locking = false;
            if (this.dialog == null)
            {
                this.launcher.Enabled = Operable;
                return;
            }
            this.dialog.TraceTracker.Enabled = Operable;
        }

        protected override Form GetOperatingDialog()
        {
            return this.dialog;
        }

        protected override void EndOperatingDialog()
        {
            EndOperation();
        }

        /// <summary>
        /// Interaction is allowed only when no trace is running and there are at least two keys,
        /// e.g. locking false with 3 keys gives true.
        /// </summary>
        private bool Operable
        {
            get { return !this.locking && this.keys.Count > 1; }
        }

        private void Associate(ITraceTrackerUI tracker)
        {
            tracker.SetKeys(this.keys);
            tracker.Enabled = Operable;
                
            tracker.Keyed += (sender, args) => ActivateKeyed(args.Value);
            tracker.ErasingKeyed += (sender, args) => EraseKeyed(args.Value);
        }

        private void Track()
        {
            this.keys = this.tracker.GetKeys();
            if (this.keys.Count > 0)
            {
                // Each tracking event makes the first key the working one; an empty list skips
                // this, so WorkAt is not called with an index that does not exist.
                this.tracker.WorkAt(0);
            }

            if (this.dialog == null)
            {
                this.launcher.Enabled = Operable;
                return;
            }

            this.dialog.TraceTracker.SetKeys(this.keys);
            this.dialog.TraceTracker.Enabled = Operable;
        }

        private bool ToggleOperation()
        {
            // Opens the dialog when none exists; otherwise BeginOperation returns false and the
            // short-circuit closes the open one.
            return BeginOperation() || EndOperation();
        }

        /// <summary>
        /// Began at first press
        /// </summary>
        /// <returns></returns>
        private bool BeginOperation()
        {
            if (this.dialog != null)
            {
                return false;
            }

            this.launcher.Checked = true;
            this.dialog = new TraceTrackerDialog();
            // Closing the form by itself runs the same teardown as a second launcher press.
            this.dialog.FormClosed += (sender, args) => EndOperation();
            Associate(this.dialog.TraceTracker);
            this.launcher.ShowNearby(this.dialog);

            return true;
        }

        /// <summary>
        /// Ended at second press
        /// </summary>
        /// <returns></returns>
        private bool EndOperation()
        {
            if (this.dialog == null)
            {
                return false;
            }
            this.dialog.Hide();
            this.dialog.Dispose();
            // Clearing the reference lets the next press build a fresh dialog. The launcher is
            // recomputed because Track only updates the dialog while one is open, so the key count
            // may have changed meanwhile.
            this.dialog = null;
            this.launcher.Checked = false;
            this.launcher.Enabled = Operable;

            return false;
        }

        private void ActivateKeyed(int index)
        {
            this.tracker.WorkAt(index);
        }

        private void EraseKeyed(int index)
        {
            this.tracker.RemoveAt(index);
        }
    }
}
