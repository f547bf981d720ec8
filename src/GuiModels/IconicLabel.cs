using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A label that draws the icon chosen by ImageKey at its right end and its text, aligned by
    /// TextAlign, in the room left of the icon less TextIconMargin. The icons come from a shared
    /// list with the keys KeypadIcon, ComboBoxButtonIcon and ScreenKeyboard.
    /// </summary>
    public class IconicLabel : Label
    {
        private static ImageList icons;
        private int textIconMargin;

        public IconicLabel()
        {
            this.ImageList = Icons;
        }

        /// <summary>
        /// The gap in pixels between the text and the icon.
        /// </summary>
        public int TextIconMargin
        {
            get { return this.textIconMargin; }
            set
            {
                this.textIconMargin = value;
                this.Invalidate();
            }
        }

        /// <summary>
        /// Blank placeholder icons, one per key.
        /// </summary>
        private static ImageList Icons
        {
            get
            {
                if (icons == null)
                {
                    icons = new ImageList();
                    icons.ImageSize = new Size(16, 16);
                    icons.Images.Add("KeypadIcon", new Bitmap(16, 16));
                    icons.Images.Add("ComboBoxButtonIcon", new Bitmap(16, 16));
                    icons.Images.Add("ScreenKeyboard", new Bitmap(16, 16));
                }
                return icons;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            int iconWidth = 0;
            Image image = this.Image;
            if (image == null && this.ImageList != null && !string.IsNullOrEmpty(this.ImageKey) && this.ImageList.Images.ContainsKey(this.ImageKey))
            {
                image = this.ImageList.Images[this.ImageKey];
            }
            if (image != null)
            {
                iconWidth = image.Width;
                e.Graphics.DrawImage(image, this.ClientSize.Width - iconWidth, (this.ClientSize.Height - image.Height) / 2, image.Width, image.Height);
            }
            Rectangle textBounds = new Rectangle(0, 0, this.ClientSize.Width - iconWidth - (image != null ? this.textIconMargin : 0), this.ClientSize.Height);
            TextRenderer.DrawText(e.Graphics, this.Text, this.Font, textBounds, this.Enabled ? this.ForeColor : SystemColors.GrayText, Flags(this.TextAlign));
        }

        private static TextFormatFlags Flags(ContentAlignment align)
        {
            TextFormatFlags flags = TextFormatFlags.SingleLine | TextFormatFlags.EndEllipsis;
            switch (align)
            {
                case ContentAlignment.TopLeft: case ContentAlignment.TopCenter: case ContentAlignment.TopRight:
                    flags |= TextFormatFlags.Top; break;
                case ContentAlignment.BottomLeft: case ContentAlignment.BottomCenter: case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Bottom; break;
                default:
                    flags |= TextFormatFlags.VerticalCenter; break;
            }
            switch (align)
            {
                case ContentAlignment.TopCenter: case ContentAlignment.MiddleCenter: case ContentAlignment.BottomCenter:
                    flags |= TextFormatFlags.HorizontalCenter; break;
                case ContentAlignment.TopRight: case ContentAlignment.MiddleRight: case ContentAlignment.BottomRight:
                    flags |= TextFormatFlags.Right; break;
                default:
                    flags |= TextFormatFlags.Left; break;
            }
            return flags;
        }
    }
}
