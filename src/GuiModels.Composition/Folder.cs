using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// A header button with a title over one content control. Clicking the header toggles
    /// IsExpanded; subclasses choose the content shown for each state through Content. The
    /// folder places its content under the header itself (the content's anchoring is cleared)
    /// and sizes itself to header and content, following the content as it resizes. While Stable
    /// is true the header and the content are disabled, so the folder keeps its state.
    /// </summary>
    public class Folder : UserControl
    {
        private readonly Button header;
        private Control content;
        private bool expanded;
        private bool stable;
        private FolderExpandDirection expandDirection;
        private int fillWidth;
        private bool arranging;

        public Folder()
        {
            this.header = new Button();
            this.header.Name = "header";
            this.header.TabIndex = 0;
            this.header.UseVisualStyleBackColor = false;
            this.header.Click += this.HeaderClicked;
            this.Controls.Add(this.header);
            this.expandDirection = FolderExpandDirection.Down;
        }

        public string Title
        {
            get { return this.header.Text; }
            set { this.header.Text = value; }
        }

        public Color HeaderBackColor
        {
            get { return this.header.BackColor; }
            set { this.header.BackColor = value; }
        }

        public Color HeaderForeColor
        {
            get { return this.header.ForeColor; }
            set { this.header.ForeColor = value; }
        }

        public FlatStyle HeaderFlatStyle
        {
            get { return this.header.FlatStyle; }
            set { this.header.FlatStyle = value; }
        }

        public ContentAlignment HeaderTitleAlignment
        {
            get { return this.header.TextAlign; }
            set { this.header.TextAlign = value; }
        }

        /// <summary>
        /// Space around the header; the content starts below the bottom margin.
        /// </summary>
        public Padding HeaderMargin
        {
            get { return this.header.Margin; }
            set
            {
                this.header.Margin = value;
                this.PerformLayout();
            }
        }

        public Size HeaderSize
        {
            get { return this.header.Size; }
            set
            {
                this.header.Size = value;
                this.PerformLayout();
            }
        }

        /// <summary>
        /// Down, the only direction, puts the content under the header.
        /// </summary>
        public FolderExpandDirection ExpandDirection
        {
            get { return this.expandDirection; }
            set
            {
                this.expandDirection = value;
                this.PerformLayout();
            }
        }

        public bool IsExpanded
        {
            get { return this.expanded; }
            set
            {
                if (this.expanded == value)
                {
                    return;
                }
                this.expanded = value;
                this.OnExpandedChanged(EventArgs.Empty);
            }
        }

        public bool Stable
        {
            get { return this.stable; }
            set
            {
                this.stable = value;
                this.header.Enabled = !value;
                if (this.content != null)
                {
                    this.content.Enabled = !value;
                }
            }
        }

        /// <summary>
        /// The control shown under the header, or null.
        /// </summary>
        protected Control Content
        {
            get { return this.content; }
            set
            {
                if (this.content == value)
                {
                    return;
                }
                this.SuspendLayout();
                if (this.content != null)
                {
                    this.content.SizeChanged -= this.ContentSizeChanged;
                    this.Controls.Remove(this.content);
                }
                this.content = value;
                if (this.content != null)
                {
                    this.content.Enabled = !this.stable;
                    this.content.SizeChanged += this.ContentSizeChanged;
                    this.Controls.Add(this.content);
                }
                this.ResumeLayout(true);
            }
        }

        /// <summary>
        /// The least width the folder takes, set by a pane that widens its folders; 0 for none.
        /// The header is widened with it.
        /// </summary>
        internal int FillWidth
        {
            set
            {
                this.fillWidth = value;
                this.PerformLayout();
            }
        }

        /// <summary>
        /// Called after IsExpanded has changed.
        /// </summary>
        protected virtual void OnExpandedChanged(EventArgs e)
        {
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.Arrange();
        }

        private void Arrange()
        {
            if (this.arranging)
            {
                return;
            }
            this.arranging = true;
            try
            {
                Padding margin = this.header.Margin;
                if (0 < this.fillWidth)
                {
                    this.header.Width = this.fillWidth - margin.Horizontal;
                }
                this.header.Location = new Point(margin.Left, margin.Top);
                int width = Math.Max(this.header.Right + margin.Right, this.fillWidth);
                int height = this.header.Bottom + margin.Bottom;
                if (this.content != null)
                {
                    this.content.Anchor = AnchorStyles.Top | AnchorStyles.Left;
                    this.content.Dock = DockStyle.None;
                    this.content.Location = new Point(0, height);
                    width = Math.Max(width, this.content.Right);
                    height = this.content.Bottom;
                }
                this.Size = new Size(width, height);
            }
            finally
            {
                this.arranging = false;
            }
        }

        private void ContentSizeChanged(object sender, EventArgs e)
        {
            this.PerformLayout();
        }

        private void HeaderClicked(object sender, EventArgs e)
        {
            if (!this.stable)
            {
                this.IsExpanded = !this.IsExpanded;
            }
        }
    }
}
