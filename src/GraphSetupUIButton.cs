/*
 * Provides a hand-painted image button with three looks, flat, raised and sunken, plus a user
 * control and a tool strip host that place it on a ToolStrip. Mouse event handlers only update a
 * shared state field, and OnPaint reads that field to choose a drawing routine. Of the handlers,
 * only MouseUp and MouseMove call Refresh. The others change the state and wait for the next
 * repaint to show it. The tool strip item hosts a binder control, and the binder owns the button.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Windows.Forms.Design;
using System.ComponentModel;
using System.Xml.Serialization;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphSetupUIButton : System.Windows.Forms.Button
    {
        public GraphSetupUIButton()
        {
            // Every button starts without a border until the mouse enters it.
            state = State.Flat;
            this.MouseDown += Button_MouseDown;
            this.MouseUp += Button_MouseUp;
            this.MouseEnter += Button_MouseEnter;
            this.MouseMove += CustomButton_MouseMove;
            this.MouseLeave += Button_MouseLeave;
        }
        /// <summary>
        /// Flat draws no bevel, Pop draws a light top-left and dark bottom-right edge (raised), and
        /// Push swaps those colours (sunken).
        /// </summary>
        private enum State
        {
            Flat,
            Pop,
            Push
        }
        private State state;
        /// <summary>
        /// The base painting is never called, so only the background, image and bevel drawn below
        /// appear. An unknown state paints nothing.
        /// </summary>
        protected override void OnPaint(PaintEventArgs pevent)
        {
            switch (state)
            {
                case State.Flat:
                    DrawFlat(pevent);
                    break;
                case State.Push:
                    DrawPush(pevent);
                    break;
                case State.Pop:
                    DrawPop(pevent);
                    break;
                default:
                    break;
            }
        }
        /// <summary>
        /// Both edges are inclusive, and Right and Bottom lie one pixel past the client area. For a
        /// width of 28, any X from 0 to 28 counts as inside.
        /// </summary>
        private bool HitTest(Point location)
        {
            return ((ClientRectangle.Left <= location.X)
                && (location.X <= ClientRectangle.Right)
                && (ClientRectangle.Top <= location.Y)
                && (location.Y <= ClientRectangle.Bottom));
        }
        private void DrawFlat(PaintEventArgs args)
        {
            // Filling with the control colour first erases any earlier bevel before the image is
            // drawn.
            using (SolidBrush brush = new SolidBrush(SystemColors.Control))
            {
                args.Graphics.FillRectangle(brush, ClientRectangle);
                DrawImage(args);
            }
        }
        private void DrawPop(PaintEventArgs args)
        {
            using (Pen topPen = new Pen(SystemColors.ControlLightLight, 1.0f))
            using (Pen bottomPen = new Pen(SystemColors.ControlDark, 1.0f))
            using (SolidBrush brush = new SolidBrush(SystemColors.Control))
            {
                args.Graphics.FillRectangle(brush, ClientRectangle);
                DrawImage(args);
                // This draws the highlight from the bottom-left up to the top-right corner. The -1
                // offsets keep the lines inside the client area.
                args.Graphics.DrawLines(
                    topPen, new Point[3]
                            {
                                new Point(ClientRectangle.Left, ClientRectangle.Bottom - 1),
                                new Point(ClientRectangle.Left, ClientRectangle.Top),
                                new Point(ClientRectangle.Right - 1, ClientRectangle.Top)
                            });
                // This draws the shadow along the right edge and then the bottom edge, meeting the
                // highlight at the corners.
                args.Graphics.DrawLines(
                    bottomPen, new Point[3]
                            {
                                new Point(ClientRectangle.Right - 1, ClientRectangle.Top),
                                new Point(ClientRectangle.Right - 1, ClientRectangle.Bottom - 1),
                                new Point(ClientRectangle.Left, ClientRectangle.Bottom - 1)
                            });
            }
        }
        /// <summary>
        /// Uses the same lines as DrawPop with the colours swapped, which makes the button look
        /// pressed in.
        /// </summary>
        private void DrawPush(PaintEventArgs args)
        {
            using (Pen topPen = new Pen(SystemColors.ControlDark, 1.0f))
            using (Pen bottomPen = new Pen(SystemColors.ControlLightLight, 1.0f))
            using (SolidBrush brush = new SolidBrush(SystemColors.Control))
            {
                args.Graphics.FillRectangle(brush, ClientRectangle);
                // The image shifts one pixel further right and down than in the other states to
                // suggest being pressed.
                DrawImagePush(args);
                args.Graphics.DrawLines(
                    topPen, new Point[3]
                            {
                                new Point(ClientRectangle.Left, ClientRectangle.Bottom - 1),
                                new Point(ClientRectangle.Left, ClientRectangle.Top),
                                new Point(ClientRectangle.Right - 1, ClientRectangle.Top)
                            });
                args.Graphics.DrawLines(
                    bottomPen, new Point[3]
                            {
                                new Point(ClientRectangle.Right - 1, ClientRectangle.Top),
                                new Point(ClientRectangle.Right - 1, ClientRectangle.Bottom - 1),
                                new Point(ClientRectangle.Left, ClientRectangle.Bottom - 1)
                            });
            }
        }
        private void DrawImage(PaintEventArgs args)
        {
            // The image is drawn at its own size from (1,1), inside the bevel, without scaling to
            // the button.
            if (Image != null)
                args.Graphics.DrawImage(Image, new Point(1, 1));
        }
        private void DrawImagePush(PaintEventArgs args)
        {
            if (Image != null)
                args.Graphics.DrawImage(Image, new Point(2, 2));
        }
        private void Button_MouseDown(object sender, MouseEventArgs args)
        {
            // The bitwise test still counts the left button when other buttons are held with it.
            if ((args.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                state = State.Push;
            }
        }
        private void Button_MouseUp(object sender, MouseEventArgs args)
        {
            if ((args.Button & MouseButtons.Left) == MouseButtons.Left)
            {
                // If the button is released over itself, the pointer is still hovering, so it goes
                // raised. If released outside, it goes flat.
                state = HitTest(args.Location) ? State.Pop : State.Flat;
                Refresh();
            }
        }
        private void Button_MouseEnter(object sender, EventArgs args)
        {
            // MouseEnter and MouseLeave only set the state. The look follows on the next paint.
            state = State.Pop;
        }
        private void Button_MouseLeave(object sender, EventArgs args)
        {
            state = State.Flat;
        }
        private void CustomButton_MouseMove(object sender, MouseEventArgs args)
        {
            // Only a drag with the mouse captured and the left button held depends on position:
            // Push while over the button, Pop once dragged off. Example: press inside, drag out
            // gives Pop, drag back in gives Push. Every other move yields Pop.
            State next = Capture
                           ? (args.Button & MouseButtons.Left) == MouseButtons.Left
                               ? HitTest(args.Location) ? State.Push : State.Pop
                               : State.Pop
                           : State.Pop;
            // Repainting only on a real change avoids a Refresh on every mouse move.
            if (state != next)
            {
                state = next;
                Refresh();
            }
        }

        #region コンポーネント デザイナで生成されたコード
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The components container is disposed only on an explicit dispose, and only if it exists.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }

    /// <summary>
    /// A borderless user control holding one 28x28 button. It grows and shrinks to fit the button,
    /// so the host sizes itself to the button.
    /// </summary>
    public class GraphSetupUIButtonBinder : System.Windows.Forms.UserControl
    {
        public GraphSetupUIButtonBinder()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Content serialization makes the designer write out the button's own properties instead
        /// of replacing the object.
        /// </summary>
        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GraphSetupUIButton Binding
        {
            get { return button; }
            // A null value is replaced by a fresh button, so the getter never returns null after a
            // set.
            set { button = value == null ? new GraphSetupUIButton() : value; }
        }

        #region コンポーネント デザイナで生成されたコード
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private GraphSetupUIButton button;
        private void InitializeComponent()
        {
            this.button = new Operation.TracerTest.GraphSetupUIButton();
            this.SuspendLayout();
            // 
            // button
            // 
            this.button.Location = new System.Drawing.Point(0, 0);
            this.button.Margin = new System.Windows.Forms.Padding(0);
            this.button.Name = "button";
            this.button.Size = new System.Drawing.Size(28, 28);
            this.button.TabIndex = 0;
            this.button.Text = "graphSetupUIButton1";
            this.button.UseVisualStyleBackColor = true;
            // 
            // GraphSetupUIButtonBinder
            // 
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.button);
            this.Margin = new System.Windows.Forms.Padding(0);
            this.Name = "GraphSetupUIButtonBinder";
            this.Size = new System.Drawing.Size(28, 28);
            this.ResumeLayout(false);

        }
        #endregion
    }

    /// <summary>
    /// The attribute offers this item in the ToolStrip designer. It hosts a new binder whose button
    /// becomes the tool strip's button.
    /// </summary>
    [ToolStripItemDesignerAvailability(ToolStripItemDesignerAvailability.ToolStrip)]
    public class GraphSetupUIButtonToolStripItem : System.Windows.Forms.ToolStripControlHost
    {
        public GraphSetupUIButtonToolStripItem()
            : base(new GraphSetupUIButtonBinder())
        {
            InitializeComponent();
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Content)]
        public GraphSetupUIButton Button
        {
            // Control is the binder passed to the base constructor, so the cast holds unless
            // Control is replaced.
            get { return ((GraphSetupUIButtonBinder)Control).Binding; }
            set { ((GraphSetupUIButtonBinder)Control).Binding = value; }
        }

        #region コンポーネント デザイナで生成されたコード
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }
        #endregion
    }
}
