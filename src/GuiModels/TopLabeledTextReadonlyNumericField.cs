using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A label on top of a read-only numeric field drawn like text (no border, no tab stop).
    /// The field is FieldBreak pixels narrower than FieldSize, cut off at its right end.
    /// </summary>
    public class TopLabeledTextReadonlyNumericField : TopLabeledControl
    {
        private TextBoxNumericField field;
        /// <summary>
        /// fieldSize starts empty. Until FieldSize is set, setting FieldBreak alone sizes the field
        /// to 0×0.
        /// </summary>
        private Size fieldSize;
        private int fieldBreak;
        /// <summary>
        /// The default MiddleLeft matches the text box's own left alignment, so nothing needs
        /// applying at construction.
        /// </summary>
        private ContentAlignment fieldTextAlign = ContentAlignment.MiddleLeft;

        public TopLabeledTextReadonlyNumericField()
            : this(new TextBoxNumericField())
        {
        }

        private TopLabeledTextReadonlyNumericField(TextBoxNumericField field)
            : base(field)
        {
            this.field = field;
            this.field.ReadOnly = true;
            this.field.BorderStyle = BorderStyle.None;
            // The Control system colour makes the borderless box blend with the form, so it reads
            // as plain text.
            this.field.BackColor = SystemColors.Control;
            this.field.TabStop = false;
        }

        public TextBoxNumericField Field
        {
            get { return this.field; }
        }

        public Font FieldFont
        {
            get { return this.field.Font; }
            set { this.field.Font = value; }
        }

        public Size FieldSize
        {
            get { return this.fieldSize; }
            set
            {
                this.fieldSize = value;
                this.SizeField();
            }
        }

        /// <summary>How many pixels are cut off the right end of FieldSize.</summary>
        public int FieldBreak
        {
            get { return this.fieldBreak; }
            set
            {
                this.fieldBreak = value;
                this.SizeField();
            }
        }

        public ContentAlignment FieldTextAlign
        {
            get { return this.fieldTextAlign; }
            set
            {
                this.fieldTextAlign = value;
                // Only the horizontal part of the alignment reaches the text box. The vertical
                // part is stored but has no effect.
                switch (value)
                {
                    case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter:
                        this.field.TextAlign = HorizontalAlignment.Center; break;
                    case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                        this.field.TextAlign = HorizontalAlignment.Right; break;
                    default:
                        this.field.TextAlign = HorizontalAlignment.Left; break;
                }
            }
        }

        private void SizeField()
        {
            // Example: FieldSize 100×20 with FieldBreak 8 gives a 92×20 field. A break wider than
            // FieldSize clamps the width to 0.
            this.field.Size = new Size(System.Math.Max(0, this.fieldSize.Width - this.fieldBreak), this.fieldSize.Height);
        }
    }
}
