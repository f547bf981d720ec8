using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Stacks its folders (FoldersIO) from the top down with no gaps, following their sizes as
    /// they open and close. With AutoScrollMode Vertical a vertical scroll bar appears on the
    /// right while the folders are taller than the pane; the mouse wheel scrolls it too. With
    /// ExpandWidth the folders are widened to the pane's width.
    /// </summary>
    public class FocusReactiveFolderPane : UserControl
    {
        private const int WheelLines = 3;

        private readonly VScrollBar scrollBar;
        private Folder[] folders;
        private FolderPaneAutoScrollMode autoScrollMode;
        private FolderExpandDirection expandDirection;
        private bool expandWidth;
        private bool arranging;

        public FocusReactiveFolderPane()
        {
            this.folders = new Folder[0];
            this.scrollBar = new VScrollBar();
            this.scrollBar.Dock = DockStyle.Right;
            this.scrollBar.Visible = false;
            this.scrollBar.SmallChange = 16;
            this.scrollBar.ValueChanged += this.ScrollBarValueChanged;
            this.Controls.Add(this.scrollBar);
            this.autoScrollMode = FolderPaneAutoScrollMode.Vertical;
            this.expandDirection = FolderExpandDirection.Down;
        }

        public FolderPaneAutoScrollMode AutoScrollMode
        {
            get { return this.autoScrollMode; }
            set
            {
                this.autoScrollMode = value;
                this.PerformLayout();
            }
        }

        /// <summary>
        /// Down, the only direction, stacks the folders from the top.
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

        public bool ExpandWidth
        {
            get { return this.expandWidth; }
            set
            {
                this.expandWidth = value;
                this.PerformLayout();
            }
        }

        /// <summary>
        /// The folders, top first. Setting it replaces the folders shown.
        /// </summary>
        public Folder[] FoldersIO
        {
            get { return this.folders; }
            set
            {
                this.SuspendLayout();
                foreach (Folder folder in this.folders)
                {
                    folder.SizeChanged -= this.FolderSizeChanged;
                    this.Controls.Remove(folder);
                }
                this.folders = value;
                foreach (Folder folder in this.folders)
                {
                    folder.SizeChanged += this.FolderSizeChanged;
                    this.Controls.Add(folder);
                }
                this.ResumeLayout(true);
            }
        }

        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            this.Arrange();
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            if (this.scrollBar.Visible)
            {
                int value = this.scrollBar.Value - e.Delta / 120 * WheelLines * this.scrollBar.SmallChange;
                this.scrollBar.Value = Math.Max(0, Math.Min(value, this.ScrollLimit()));
            }
        }

        /// <summary>
        /// Folders are first widened (which may change their heights), then the scroll bar is
        /// set from the total height and the folders are placed below each other.
        /// </summary>
        private void Arrange()
        {
            if (this.arranging)
            {
                return;
            }
            this.arranging = true;
            try
            {
                int total = this.TotalHeight();
                bool scrolling = this.autoScrollMode == FolderPaneAutoScrollMode.Vertical
                    && this.ClientSize.Height < total;
                int width = this.ClientSize.Width - (scrolling ? this.scrollBar.Width : 0);
                foreach (Folder folder in this.folders)
                {
                    folder.FillWidth = this.expandWidth ? width : 0;
                }
                total = this.TotalHeight();

                this.scrollBar.Visible = scrolling;
                if (scrolling)
                {
                    this.scrollBar.Maximum = total - 1;
                    this.scrollBar.LargeChange = Math.Max(1, this.ClientSize.Height);
                    this.scrollBar.Value = Math.Min(this.scrollBar.Value, this.ScrollLimit());
                }
                else
                {
                    this.scrollBar.Value = 0;
                }
                this.scrollBar.BringToFront();

                int y = -this.scrollBar.Value;
                foreach (Folder folder in this.folders)
                {
                    folder.Location = new Point(0, y);
                    y += folder.Height;
                }
            }
            finally
            {
                this.arranging = false;
            }
        }

        private int TotalHeight()
        {
            int total = 0;
            foreach (Folder folder in this.folders)
            {
                total += folder.Height;
            }
            return total;
        }

        /// <summary>
        /// The largest scroll value: the part of the folders below the pane.
        /// </summary>
        private int ScrollLimit()
        {
            return Math.Max(0, this.scrollBar.Maximum + 1 - this.scrollBar.LargeChange);
        }

        private void FolderSizeChanged(object sender, EventArgs e)
        {
            this.PerformLayout();
        }

        private void ScrollBarValueChanged(object sender, EventArgs e)
        {
            this.PerformLayout();
        }
    }
}
