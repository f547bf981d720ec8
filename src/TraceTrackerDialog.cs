namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;

    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using Agilent.B1500.Nls;
    using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

    // The provider of the trace-tracking function.
    public class TraceTrackerDialog : AutoForm
    {
        // TraceTrackerDialog class

        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The only control hosted by the dialog; TraceTracker hands it out for wiring.
        /// </summary>
        private TraceTrackerUI traceTracker;

        // Constructs a TraceTracker instance.
        public TraceTrackerDialog()
        {
            // The embedded control is built here and fills the whole client area, so the dialog's
            // size is the list's size.
            this.InitializeComponent();
        }

        // Retrieves the user interface definition for the track-tracking function.  
        public ITraceTrackerUI TraceTracker
        {
            get
            {
                return this.traceTracker;
            }
        }

        // Releases the unmanaged resources that are used by the component and optionally released the managed resources.
        protected override void Dispose(
            bool disposing
            )
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Preforms a initial setup of component
        private void InitializeComponent()
        {
            // 1. instantiate components to be instantialize.

            this.traceTracker = new TraceTrackerUI();

            // 2. set components layout.  

            this.SuspendLayout();

            // 2.1. setup this.traceTracker

            this.traceTracker.Dock = DockStyle.Fill;
            this.traceTracker.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.traceTracker.Location = new Point(0, 0);
            this.traceTracker.Name = "traceTracker";
            this.traceTracker.Size = new Size(216, 206);
            this.traceTracker.TabIndex = 0;

            // 2.2. setup this.

            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.ClientSize = new Size(216, 206);
            this.Controls.Add(this.traceTracker);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "TraceTrackerDialog";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.Manual;
            this.ResumeLayout(false);
        }
    }

    // The user interface of the trace-tracking function.
    public class TraceTrackerUI : UserControl, ITraceTrackerUI
    {
        // TraceTrackerUI class

        private System.ComponentModel.IContainer components;
        private Panel listingArea;
        private ListView keyList;
        private ColumnHeader timeStamp;
        private ColumnHeader traceTitle;
        private ToolStripContainer baseArea;
        private ToolStrip operationArea;
        private ToolStripButton eraseButton;

        // Constructs an instance of the TraceTrackerUI class.
        public TraceTrackerUI()
        {
            this.InitializeComponent();

            // For preventing nullreferenceexception;
            this.keyed = (sender, args) => { };
            // Both events start with an empty handler, so they can be raised without a null check
            // even when nobody subscribed.
            this.erasingKeyed = (sender, args) => { };
        }

        // Raised if a trace is selected.
        event GenericEventHandler<ITraceTrackerUI, GenericEventArgs<int>> ITraceTrackerUI.Keyed
        {
            add
            {
                this.keyed += value;
            }
            remove
            {
                this.keyed -= value;
            }
        }

        // Backing field of the Keyed event.
        private event GenericEventHandler<ITraceTrackerUI, GenericEventArgs<int>> keyed;

        // Raised if the trace deletion of a trace is required.
        event GenericEventHandler<ITraceTrackerUI, GenericEventArgs<int>> ITraceTrackerUI.ErasingKeyed
        {
            add
            {
                this.erasingKeyed += value;
            }
            remove
            {
                this.erasingKeyed -= value;
            }
        }

        // Backing field of the ErasingKeyed event.
        private event GenericEventHandler<ITraceTrackerUI, GenericEventArgs<int>> erasingKeyed;

        // Retrieves the current index of trace.
        int ITraceTrackerUI.KeyedIndex
        {
            get
            {
                return this.GetKeyedIndex();
            }
        }

        // Provides the list of key-values that identify each track.
        // This list consits of time stamps and titles.
        void ITraceTrackerUI.SetKeys(
            IList<KeyValuePair<DateTime, string>> keys
            )
        {
            Typesafe.ThrowForNull(keys);

            // Invoke runs synchronously, so the list has been rebuilt on the GUI thread before
            // SetKeys returns.
            if (this.InvokeRequired)
            {
                MethodInvoker procedure = null;

                if (procedure == null)
                {
                    procedure = delegate { this.UpdateKeyList(keys); } ;
                }
                this.Invoke(procedure);
            }
            else
            {
                this.UpdateKeyList(keys);
            }
        }

        // Updates the information that is descrived in the list.
        // This method must be called from a method that runs in the GUI thread.
        private void UpdateKeyList(
            IList<KeyValuePair<DateTime, string>> keys
            )
        {
            // The list is rebuilt from scratch. Row positions follow the order of keys, and these
            // positions are the indexes raised by Keyed and ErasingKeyed.
            this.keyList.Items.Clear();

            for (int i = 0; i < keys.Count; ++i)
            {
                KeyValuePair<DateTime, string> x = keys[i];
                // The time stamp is shown with DateTime.ToString, so its format follows the
                // current culture.
                this.keyList.Items.Add(new ListViewItem(new string[] { x.Key.ToString(), x.Value }));
            }
            // The rebuilt list has no selection, so erasing stays disabled until a row is picked
            // again.
            this.eraseButton.Enabled = false;
        }

        // Retrieves the current single select index of list.
        private int GetKeyedIndex()
        {
            ListView.SelectedIndexCollection indexes = this.keyList.SelectedIndices;
            // MultiSelect is off, so at most one index is selected; -1 means no selection.
            return indexes.Count > 0 ? indexes[0] : -1; // Index of any selectable items must be greater than or equal to zero.
        }

        // Matches the operational environment and the selection information that are defined in the list.
        private void SyncOperability(
            object sender,
            EventArgs args
            )
        {
            int index = this.GetKeyedIndex();

            // The assignment ties the erase button to the selection. Keyed is raised only when a
            // row becomes selected, never on deselection.
            if (this.eraseButton.Enabled = index >= 0)
            {
                // A track is selected.
                this.keyed(this, new GenericEventArgs<int>(index));
            }
        }

        // Raises the ErasingKeyed event.
        private void EraseKeyed(
            object sender, 
            EventArgs arg)
        {
            // The erase button is enabled only while a row is selected, so the index raised here
            // is normally zero or more.
            this.erasingKeyed(this, new GenericEventArgs<int>(this.GetKeyedIndex()));
        }

        // Releases the unmanaged resources that are used by the component and optionally released the managed resources.
        protected override void Dispose(
            bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        // Preforms a initial setup of component
        private void InitializeComponent()
        {
            // 1. instantiate components to be instantialize.

            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TraceTrackerUI));
            this.listingArea = new Panel();
            this.keyList = new ListView();
            this.timeStamp = new ColumnHeader();
            this.traceTitle = new ColumnHeader();
            this.baseArea = new ToolStripContainer();
            this.operationArea = new ToolStrip();
            this.eraseButton = new ToolStripButton();

            // 2. set components layout.  

            this.listingArea.SuspendLayout();
            this.baseArea.ContentPanel.SuspendLayout();
            this.baseArea.TopToolStripPanel.SuspendLayout();
            this.baseArea.SuspendLayout();
            this.operationArea.SuspendLayout();
            this.SuspendLayout();

            // 2.1. setup listingArea.

            this.listingArea.Controls.Add(this.keyList);
            this.listingArea.Dock = DockStyle.Fill;
            this.listingArea.Location = new Point(0, 0);
            this.listingArea.Name = "listingArea";
            this.listingArea.Size = new Size(216, 175);
            this.listingArea.TabIndex = 0;

            // 2.2. setup keyList.

            this.keyList.BorderStyle = BorderStyle.FixedSingle;
            this.keyList.Columns.AddRange(new ColumnHeader[] {
                this.timeStamp,
                this.traceTitle});
            this.keyList.Dock = DockStyle.Fill;
            this.keyList.HeaderStyle = ColumnHeaderStyle.Nonclickable;
            this.keyList.HideSelection = false;
            this.keyList.Location = new Point(0, 0);
            this.keyList.MultiSelect = false;
            this.keyList.Name = "keyList";
            this.keyList.Size = new Size(216, 175);
            this.keyList.TabIndex = 1;
            this.keyList.UseCompatibleStateImageBehavior = false;
            this.keyList.View = View.Details;
            this.keyList.SelectedIndexChanged += new EventHandler(this.SyncOperability);

            // 2.3. setup timeStamp

            this.timeStamp.Text = "Time";
            this.timeStamp.Width = 153;

            // 2.4. setup traceTitle

            this.traceTitle.Text = "Trace";

            // 2.5. setup baseArea

            // 2.5.1. setup baseArea.ContentPanel

            this.baseArea.ContentPanel.Controls.Add(this.listingArea);
            this.baseArea.ContentPanel.Size = new Size(216, 175);

            // 2.5.2. setup baseArea

            this.baseArea.Dock = DockStyle.Fill;
            this.baseArea.Location = new Point(0, 0);
            this.baseArea.Name = "baseArea";
            this.baseArea.Size = new Size(216, 206);
            this.baseArea.TabIndex = 2;
            this.baseArea.Text = "toolStripContainer1";

            // 2.6. setup baseArea.TopToolStripPanel

            this.baseArea.TopToolStripPanel.Controls.Add(this.operationArea);

            // 2.7. setup operationArea

            this.operationArea.Dock = DockStyle.None;
            this.operationArea.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.operationArea.ImageScalingSize = new Size(24, 24);
            this.operationArea.Items.AddRange(new ToolStripItem[] {
                this.eraseButton});
            this.operationArea.Location = new Point(3, 0);
            this.operationArea.Name = "operationArea";
            this.operationArea.RenderMode = ToolStripRenderMode.System;
            this.operationArea.Size = new Size(40, 31);
            this.operationArea.TabIndex = 0;

            // 2.8. setup eraseButton

            this.eraseButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            this.eraseButton.Enabled = false;
            this.eraseButton.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.eraseButton.Image = (Image)resources.GetObject("eraseButton.Image");
            this.eraseButton.ImageTransparentColor = Color.Magenta;
            this.eraseButton.Name = "eraseButton";
            this.eraseButton.Size = new Size(28, 28);
            this.eraseButton.ToolTipText = "Erase selected trace";
            this.eraseButton.Click += new EventHandler(this.EraseKeyed);

            // 2.9. setup this.

            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.baseArea);
            this.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Name = "TraceTrackerUI";
            this.Size = new Size(216, 206);

            // 3. resume and perform the layout of components.  

            this.listingArea.ResumeLayout(false);
            this.baseArea.ContentPanel.ResumeLayout(false);
            this.baseArea.TopToolStripPanel.ResumeLayout(false);
            this.baseArea.TopToolStripPanel.PerformLayout();
            this.baseArea.ResumeLayout(false);
            this.baseArea.PerformLayout();
            this.operationArea.ResumeLayout(false);
            this.operationArea.PerformLayout();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Disabling the control also disables the list and the erase button it contains.
        /// </summary>
        bool ITraceTrackerUI.Enabled
        {
            get
            {
                return this.Enabled;
            }
            set
            {
                this.Enabled = value;
            }
        }
    }

    // A UI adaptor for TraceTracker.
    public class TraceTrackerUIAdaptor : ToolDialogLauncherUIAdaptor
    {
        // TraceTrackerUIAdaptor class

        // Constructors an instance of the traceTrackerUIAdaptor class by specifying arguments.
        public TraceTrackerUIAdaptor(
            ToolStripButton button
            ) : base(button)
        {
            // The key must exist in the button's ImageList, or no image is shown.
            this.button.ImageKey = "TraceTracker";
        }
    }
}
