using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A modal dialog that shows a read-only description under a title, with a Close button.
    /// </summary>
    public class DescriptionDialog : Form
    {
        private TextBox descriptionBox;
        private Button closeButton;

        /// <summary>
        /// owner may be null; the dialog then centres on the screen.
        /// </summary>
        public DescriptionDialog(Form owner)
        {
            this.descriptionBox = new TextBox();
            this.closeButton = new Button();
            this.SuspendLayout();

            this.descriptionBox.Multiline = true;
            this.descriptionBox.ReadOnly = true;
            this.descriptionBox.ScrollBars = ScrollBars.Vertical;
            this.descriptionBox.Location = new Point(8, 8);
            this.descriptionBox.Size = new Size(384, 200);
            // Anchored on all sides so the text grows with the sizable window while the button
            // stays in the bottom-right corner.
            this.descriptionBox.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.descriptionBox.TabIndex = 1;

            this.closeButton.Text = "Close";
            // Closing through the button makes ShowDialog return OK.
            this.closeButton.DialogResult = DialogResult.OK;
            this.closeButton.Location = new Point(312, 216);
            this.closeButton.Size = new Size(80, 26);
            this.closeButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            // Tab index 0 puts the first focus on Close rather than in the text.
            this.closeButton.TabIndex = 0;

            this.ClientSize = new Size(400, 250);
            this.Controls.Add(this.descriptionBox);
            this.Controls.Add(this.closeButton);
            // Enter and Escape both close the dialog through the same button.
            this.AcceptButton = this.closeButton;
            this.CancelButton = this.closeButton;
            this.FormBorderStyle = FormBorderStyle.Sizable;
            this.MinimizeBox = false;
            this.MaximizeBox = false;
            this.ShowInTaskbar = false;
            this.Owner = owner;
            // Without an owner there is no parent to centre on.
            this.StartPosition = owner != null ? FormStartPosition.CenterParent : FormStartPosition.CenterScreen;
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The caption of the dialog.
        /// </summary>
        public string Title
        {
            get { return this.Text; }
            set { this.Text = value; }
        }

        public string Description
        {
            get { return this.descriptionBox.Text; }
            set { this.descriptionBox.Text = value; }
        }
    }
}
