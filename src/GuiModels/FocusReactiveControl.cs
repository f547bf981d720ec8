using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Shows an editor only while it has focus and an IconicLabel with the editor's text
    /// otherwise. The hidden editor stays visible and focusable but lies outside the control (at
    /// minus its own size), so tabbing or clicking the label reaches it; with AutoSize the
    /// control then takes the size of whichever is shown.
    /// </summary>
    public class FocusReactiveControl : UserControl
    {
        /// <summary>
        /// FocusLost shows the label whenever the editor has no focus; AlwaysFocusReactive shows
        /// the editor all the time.
        /// </summary>
        public enum FocusReactiveStyle
        {
            FocusLost,
            AlwaysFocusReactive
        }

        private IconicLabel unfocusedLabel;
        private Control focusedControl;
        private FocusReactiveStyle focusReactive;
        private bool editorFocused;

        protected FocusReactiveControl(Control focusedControl)
        {
            this.SuspendLayout();
            this.unfocusedLabel = new IconicLabel();
            this.unfocusedLabel.Name = "unfocusedLabel";
            this.unfocusedLabel.Location = new Point(0, 0);
            this.unfocusedLabel.TabIndex = 0;
            this.unfocusedLabel.Click += this.LabelClicked;
            this.focusedControl = focusedControl;
            this.focusedControl.TabIndex = 1;
            this.focusedControl.GotFocus += this.EditorGotFocus;
            this.focusedControl.LostFocus += this.EditorLostFocus;
            this.focusedControl.TextChanged += this.EditorTextChanged;
            this.focusedControl.SizeChanged += this.EditorSizeChanged;
            this.Controls.Add(this.unfocusedLabel);
            this.Controls.Add(this.focusedControl);
            this.ResumeLayout(false);
            this.UpdateView();
        }

        public IconicLabel UnfocusedLabel
        {
            get { return this.unfocusedLabel; }
        }

        public FocusReactiveStyle FocusReactive
        {
            get { return this.focusReactive; }
            set
            {
                this.focusReactive = value;
                this.UpdateView();
            }
        }

        /// <summary>
        /// Copies the editor's text to the label.
        /// </summary>
        protected void UpdateLabelText()
        {
            this.unfocusedLabel.Text = this.focusedControl.Text;
        }

        private void UpdateView()
        {
            bool editing = this.editorFocused || this.focusReactive == FocusReactiveStyle.AlwaysFocusReactive;
            this.SuspendLayout();
            this.focusedControl.Location = editing ? new Point(0, 0) : new Point(-this.focusedControl.Width, -this.focusedControl.Height);
            this.unfocusedLabel.Visible = !editing;
            this.ResumeLayout(true);
        }

        private void EditorGotFocus(object sender, EventArgs e)
        {
            this.editorFocused = true;
            this.UpdateView();
        }

        private void EditorLostFocus(object sender, EventArgs e)
        {
            this.editorFocused = this.focusedControl.ContainsFocus;
            this.UpdateView();
        }

        private void EditorSizeChanged(object sender, EventArgs e)
        {
            this.UpdateView();
        }

        private void EditorTextChanged(object sender, EventArgs e)
        {
            this.UpdateLabelText();
        }

        private void LabelClicked(object sender, EventArgs e)
        {
            this.focusedControl.Focus();
        }
    }
}
