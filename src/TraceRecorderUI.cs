/*
 * Connects the trace recorder control's slider, step buttons, recording toggle and file dialogs to
 * the ITraceRecorderUI and IDataSelectorUI interfaces. The slider holds the selection: its Maximum
 * is the record count minus one, and its Value is the zero-based selected index. Every change goes
 * through UpdateElements, which refreshes the "n/m" label and enables the navigation buttons
 * according to position. Slider moves and button presses raise selectChanged, while the toolbar
 * load and save buttons open dialogs whose FileOk handlers raise loading or storing with the
 * chosen file name. GraphTraceDataReplaySetting keeps the two repeat buttons timed alike.
 */
#region NameSpace
using System;
using System.Windows.Forms;
using System.ComponentModel;

using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
#endregion

namespace Agilent.B1500.Test.Operation.TracerTest {
    /// <summary>
    /// The class handling user interface of the trace recorder
    /// </summary>
    public partial class TraceRecorderUI : UserControl, ITraceRecorderUI, IDataSelectorUI {

        /// <summary>
        /// Subscribers are attached straight to the button's CheckedChanged, so they fire whenever
        /// SwitchRecording changes Checked, whether from a click or from the Recording setter.
        /// </summary>
        event EventHandler ITraceRecorderUI.RecordingChanged {
            add { recordingButton.CheckedChanged += value; }
            remove { recordingButton.CheckedChanged -= value; }
        }
        event EventHandler IDataSelectorUI.SelectChanged {
            add { selectChanged += value; }
            remove { selectChanged -= value; }
        }
        event FileOp.EventHandler ITraceRecorderUI.Loading {
            add { loading += value; }
            remove { loading -= value; }
        }
        event FileOp.EventHandler ITraceRecorderUI.Storing {
            add { storing += value; }
            remove { storing -= value; }
        }
        /// <summary>
        /// Raised without null checks because the constructor gives each one an empty handler;
        /// removing every outside subscriber still leaves that empty handler in place.
        /// </summary>
        private event EventHandler selectChanged;
        private event FileOp.EventHandler loading;
        private event FileOp.EventHandler storing;

        /// <summary>
        /// Whether the recorder UI can be edited
        /// </summary>
        bool ITraceRecorderUI.Editable {
            // Disabling the content panel disables the slider, the navigation buttons and the
            // three fields. It leaves the top tool strips with the recording, load and save
            // buttons usable.
            get { return baseArea.ContentPanel.Enabled; }
            set { baseArea.ContentPanel.Enabled = value; UpdateElements(); }
        }

        /// <summary>the flag whether to start or stop recording.</summary>
        bool ITraceRecorderUI.Recording {
            get {
                return recordingButton.Checked;
            }
            set {
                SwitchRecording(value);
            }
        }

        int IDataSelectorUI.Count {
            // Count maps to Maximum + 1: setting 5 makes Maximum 4. Setting 0 or a negative value
            // makes Maximum 0, after which the getter returns 1.
            get { return (slider.Maximum + 1); }
            set {
                slider.Maximum = ((value < 1) ? 0 : (value - 1));
                UpdateElements();
            }
        }
        int IDataSelectorUI.Selected {
            // Zero-based index into the records; the setter refreshes the label and buttons
            // explicitly after moving the slider.
            get { return slider.Value; }
            set {
                slider.Value = value;
                UpdateElements();
            }
        }

        /// <summary>
        /// Replay interval setting
        /// </summary>
        IGraphTraceDataReplaySetting ITraceRecorderUI.ReplaySetting {
            get { return replaySetting; }
        }
        /// <summary>
        /// Created in the constructor after InitializeComponent, because it needs the two repeat
        /// buttons to exist.
        /// </summary>
        private GraphTraceDataReplaySetting replaySetting;

        /// <summary>
        /// Replay interval editor
        /// </summary>
        INumericTextFieldCoordinator ITraceRecorderUI.ReplayIntervalCoordinator {
            get { return replayIntervalField.Field.Coordinator; }
        }
        /// <summary>
        /// Maximum records editor
        /// </summary>
        INumericTextFieldCoordinator ITraceRecorderUI.MaximumRecordsCoordinator {
            get { return maximumRecordsField.Field.Coordinator; }
        }
        /// <summary>
        /// Record interval editor
        /// </summary>
        INumericTextFieldCoordinator ITraceRecorderUI.RecordingIntervalCoordinator {
            get { return recordingIntervalField.Field.Coordinator; }
        }


        public TraceRecorderUI() {
            InitializeComponent();
            // Any slider change, including a drag by the user, refreshes the display and raises
            // selectChanged through Slide.
            slider.ValueChanged += new EventHandler(Slide);
            // The toggle is driven from Click through ToggleRecording, so the checked state and
            // the ON/OFF text are always changed together by SwitchRecording.
            recordingButton.Click += new EventHandler(ToggleRecording);

            replaySetting = new GraphTraceDataReplaySetting(fastBackButton, fastForwardButton);

            // add event handler register to null object
            selectChanged = delegate(object sender, EventArgs args) { };
            loading = delegate(object sender, FileOp.EventArgs args) { };
            storing = delegate(object sender, FileOp.EventArgs args) { };

            // Each navigation button gets its own ToolTip instance.
            var tooltip = new System.Windows.Forms.ToolTip();
            tooltip.SetToolTip(fastForwardButton, "Fast-forward");
            tooltip = new System.Windows.Forms.ToolTip();
            tooltip.SetToolTip(stepForwardButton, "Step forward");
            tooltip = new System.Windows.Forms.ToolTip();
            tooltip.SetToolTip(stepBackButton, "Step back");
            tooltip = new System.Windows.Forms.ToolTip();
            tooltip.SetToolTip(fastBackButton, "Fast-back");
        }

        private void UpdateElements() {
            UpdateProgress();
            slider.Invalidate();
            UpdateButtons();
        }
        /// <summary>
        /// Shows one-based position over count. For example, Value 0 with Maximum 4 displays "1/5".
        /// </summary>
        private void UpdateProgress() {
            progress.Text = new System.Text.StringBuilder()
                .Append((slider.Value + 1).ToString()).Append('/').Append((slider.Maximum + 1).ToString())
                .ToString();
        }
        private void UpdateButtons() {
            // Equal bounds means the slider has a single position, so no move is possible. At
            // either end, only the buttons pointing inward stay enabled.
            if (slider.Minimum == slider.Maximum) {
                fastBackButton.Enabled = false;
                stepBackButton.Enabled = false;
                stepForwardButton.Enabled = false;
                fastForwardButton.Enabled = false;

            } else if (slider.Value == slider.Minimum) {
                fastBackButton.Enabled = false;
                stepBackButton.Enabled = false;
                stepForwardButton.Enabled = true;
                fastForwardButton.Enabled = true;

            } else if (slider.Value == slider.Maximum) {
                fastBackButton.Enabled = true;
                stepBackButton.Enabled = true;
                stepForwardButton.Enabled = false;
                fastForwardButton.Enabled = false;

            } else {
                fastBackButton.Enabled = true;
                stepBackButton.Enabled = true;
                stepForwardButton.Enabled = true;
                fastForwardButton.Enabled = true;

            }
        }

        /// <summary>
        /// Shared by the step button's Click and the fast button's RepeatClick. The guard stops at
        /// Maximum, so repeated firing at the end does nothing and raises no event.
        /// </summary>
        private void SelectForward(object sender, EventArgs args) {
            if (slider.Value < slider.Maximum) {
                slider.Value += 1;
                UpdateElements();
                selectChanged(this, EventArgs.Empty);
            }
        }
        /// <summary>
        /// Mirror of SelectForward; the guard keeps Value from going below Minimum.
        /// </summary>
        private void SelectBack(object sender, EventArgs args) {
            if (slider.Minimum < slider.Value) {
                slider.Value -= 1;
                UpdateElements();
                selectChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Setting Checked first raises CheckedChanged, so RecordingChanged subscribers run before
        /// the text switches to ON or OFF.
        /// </summary>
        private void SwitchRecording(bool on) {
            recordingButton.Checked = on;
            recordingButton.Text = on ? "ON" : "OFF";
        }
        private void Slide(object sender, EventArgs args) {
            UpdateElements();
            selectChanged(this, EventArgs.Empty);
        }
        private void ToggleRecording(object sender, EventArgs args) {
            // An Indeterminate state falls to the default case and leaves recording unchanged.
            switch (recordingButton.CheckState) {
                case CheckState.Checked: {
                    SwitchRecording(false);
                    break;
                }
                case CheckState.Unchecked: {
                    SwitchRecording(true);
                    break;
                }
                default: {
                    break;
                }
            }
        }
        /// <summary>
        /// Toolbar handler that only shows the dialog; its result is ignored because the work
        /// happens in the FileOk overload below.
        /// </summary>
        private void Loading(object sender, EventArgs args) {
            openFileDialog.ShowDialog();
        }
        /// <summary>
        /// The dialog's CancelEventArgs is passed on to subscribers, so one can set Cancel to keep
        /// the dialog open. In that case the current directory is not preserved. The finally block
        /// restores the cursor even if a subscriber throws.
        /// </summary>
        private void Loading(object sender, CancelEventArgs args) {
            Cursor previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try {
                FileOp.EventArgs loadFile = new FileOp.EventArgs(
                    openFileDialog.FileName, args);
                loading(this, loadFile);
                if (!args.Cancel) {
                    FileOp.PreserveCurrentDirectory(openFileDialog);
                }
            } finally {
                Cursor.Current = previous;
            }
        }
        /// <summary>
        /// Toolbar handler that only shows the save dialog; storing is raised from its FileOk
        /// overload.
        /// </summary>
        private void Saving(object sender, EventArgs args) {
            saveFileDialog.ShowDialog();
        }
        /// <summary>
        /// Same flow as loading: subscribers may cancel through args, and the cursor is restored in
        /// every case.
        /// </summary>
        private void Saving(object sender, CancelEventArgs args) {
            Cursor previous = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try {
                FileOp.EventArgs saveFile = new FileOp.EventArgs(
                    saveFileDialog.FileName, args);
                storing(this, saveFile);
                if (!args.Cancel) {
                    FileOp.PreserveCurrentDirectory(saveFileDialog);
                }
            } finally {
                Cursor.Current = previous;
            }
        }


        /// <summary>
        /// Passes both buttons through Typesafe.ThrowForNull, then copies fast-forward's Delay and
        /// Interval onto fast-back, so fast-forward is the reference for both directions.
        /// </summary>
        private class GraphTraceDataReplaySetting : IGraphTraceDataReplaySetting {
            public GraphTraceDataReplaySetting(
                RepeatButton fastBack, RepeatButton fastForward) {
                this.fastBack = Typesafe.ThrowForNull(fastBack);
                this.fastForward = Typesafe.ThrowForNull(fastForward);
                if (this.fastBack.Delay != this.fastForward.Delay) {
                    this.fastBack.Delay = this.fastForward.Delay;
                }
                if (this.fastBack.Interval != this.fastForward.Interval) {
                    this.fastBack.Interval = this.fastForward.Interval;
                }
            }
            private RepeatButton fastBack;
            private RepeatButton fastForward;

            /// <summary>
            /// Reads fast-forward's interval and writes both buttons at once. For example, setting
            /// 200 makes both repeat at 200 milliseconds.
            /// </summary>
            public int Interval { get { return GetInterval(); } set { SetInterval(value); } }
            private int GetInterval() { return fastForward.Interval; }
            private void SetInterval(int millsecondsInterval) {
                fastBack.Interval = fastForward.Interval = millsecondsInterval;
            }
        }
    }
}
