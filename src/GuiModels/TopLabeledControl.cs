using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A label on top of a field: the label at (Indent, 0) with LabelSize, the field below it at
    /// (FieldIndent, LabelSize.Height). With AutoSize the control follows the field's size.
    /// </summary>
    public abstract class TopLabeledControl : UserControl, IIndentedControl
    {
        private Label label;
        private Control fieldControl;
        private int indent;
        private int fieldIndent;

        protected TopLabeledControl(Control fieldControl)
        {
            this.SuspendLayout();
            this.label = new Label();
            this.label.Name = "label";
            this.label.AutoSize = false;
            this.label.TabIndex = 0;
            this.fieldControl = fieldControl;
            this.fieldControl.Name = "field";
            this.fieldControl.TabIndex = 1;
            this.Controls.Add(this.label);
            this.Controls.Add(this.fieldControl);
            this.ResumeLayout(false);
            this.Arrange();
        }

        public string LabelText
        {
            get { return this.label.Text; }
            set { this.label.Text = value; }
        }

        public Font LabelFont
        {
            get { return this.label.Font; }
            set { this.label.Font = value; }
        }

        public Size LabelSize
        {
            get { return this.label.Size; }
            set
            {
                this.label.Size = value;
                this.Arrange();
            }
        }

        public ContentAlignment LabelTextAlign
        {
            get { return this.label.TextAlign; }
            set { this.label.TextAlign = value; }
        }

        /// <summary>The label's distance from the left edge.</summary>
        public int Indent
        {
            get { return this.indent; }
            set
            {
                this.indent = value;
                this.Arrange();
            }
        }

        /// <summary>The field's distance from the left edge.</summary>
        public int FieldIndent
        {
            get { return this.fieldIndent; }
            set
            {
                this.fieldIndent = value;
                this.Arrange();
            }
        }

        void IIndentedControl.SetIndents(int[] indents)
        {
            this.indent = indents[0];
            if (indents.Length > 1) this.fieldIndent = indents[1];
            this.Arrange();
        }

        /// <summary>
        /// Places the label and the field; derived controls place their extra parts too.
        /// </summary>
        protected virtual void Arrange()
        {
            this.SuspendLayout();
            this.label.Location = new Point(this.indent, 0);
            this.fieldControl.Location = new Point(this.fieldIndent, this.label.Height);
            this.ResumeLayout(true);
        }
    }
}
