using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// A folder that switches between two views: CollapsedContent while closed and
    /// ExpandedContent while open. Besides the header, a mouse-down on the collapsed view (or one
    /// routed by it, see FocusReactiveFolderContent) opens the folder; the expanded view then
    /// takes the focus, on the field of the same name as the one focused in the collapsed view
    /// when it has one.
    /// </summary>
    public class FocusReactiveFolder : Folder
    {
        private FocusReactiveFolderContent collapsedContent;
        private FocusReactiveFolderContent expandedContent;

        public FocusReactiveFolderContent CollapsedContent
        {
            get { return this.collapsedContent; }
            set
            {
                if (this.collapsedContent != null)
                {
                    this.collapsedContent.MouseDown -= this.CollapsedContentMouseDown;
                }
                this.collapsedContent = value;
                if (this.collapsedContent != null)
                {
                    this.collapsedContent.MouseDown += this.CollapsedContentMouseDown;
                }
                this.ShowContent();
            }
        }

        public FocusReactiveFolderContent ExpandedContent
        {
            get { return this.expandedContent; }
            set
            {
                this.expandedContent = value;
                this.ShowContent();
            }
        }

        protected override void OnExpandedChanged(EventArgs e)
        {
            base.OnExpandedChanged(e);
            this.ShowContent();
        }

        private void ShowContent()
        {
            this.Content = this.IsExpanded ? this.expandedContent : this.collapsedContent;
        }

        private void CollapsedContentMouseDown(object sender, MouseEventArgs e)
        {
            if (this.IsExpanded || this.Stable || this.expandedContent == null)
            {
                return;
            }

            Control focused = this.collapsedContent.ActiveControl;
            while (focused is ContainerControl && ((ContainerControl)focused).ActiveControl != null)
            {
                focused = ((ContainerControl)focused).ActiveControl;
            }
            this.IsExpanded = true;

            Control[] twins = focused == null ? new Control[0] : this.expandedContent.Controls.Find(focused.Name, true);
            if (0 < twins.Length)
            {
                twins[0].Select();
            }
            else
            {
                this.expandedContent.SelectNextControl(null, true, true, true, false);
            }
        }
    }
}
