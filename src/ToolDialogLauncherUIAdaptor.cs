/*
 * Adapts a ToolStripButton to IToolDialogLauncherUI. Button clicks raise Notify, and Checked and
 * Enabled map onto the button. The show methods open a modeless dialog owned by the form that
 * holds the toolbar.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;


namespace Agilent.B1500.Test.Operation.TracerTest
{
    public abstract class ToolDialogLauncherUIAdaptor : IToolDialogLauncherUI
    {
        #region Interface Realization

        event EventHandler IToolDialogLauncherUI.Notify
        {
            add { this.notify += value; }
            remove { this.notify -= value; }
        }


        bool IToolDialogLauncherUI.Checked {
            get {
                return this.button.Checked;
            }
            set {
                this.button.Checked = value;
            }
        }


        bool IToolDialogLauncherUI.Enabled {
            get {
                return this.button.Enabled;
            }
            set {
                this.button.Enabled = value;
            }
        }


        #endregion


        /// <summary>
        /// Places the dialog just below the button on screen before showing it.
        /// </summary>
        public void ShowNearby<TForm>(TForm dialog) where TForm : AutoForm
        {
            TForm form = Typesafe.ThrowForNull<TForm>(dialog);


            form.Location = this.GetLaunchingLocation();


            dialog.Show((IWin32Window)this.button.Owner.FindForm());
        }


        public void Show<TForm>(TForm dialog, Rectangle place) where TForm : AutoForm
        {
            Typesafe.ThrowForNull<TForm>(dialog);


            // A width or height of zero or less keeps the dialog's current value. For example,
            // place (10, 20, 0, 300) moves the dialog to (10, 20), keeps its width and sets its
            // height to 300.
            dialog.Location = place.Location;
            dialog.Size = new Size(
                place.Size.Width <= 0 ? dialog.Size.Width : place.Size.Width,
                place.Size.Height <= 0 ? dialog.Size.Height : place.Size.Height
                );


            dialog.Show((IWin32Window)this.button.Owner.FindForm());
        }


        private Point GetLaunchingLocation()
        {
            // The button's bounds are relative to its ToolStrip, so the point is taken at the
            // button's left edge and bottom (Y plus its height) and converted to screen
            // coordinates.
            return this.button.Owner.PointToScreen(
                new Point(
                    this.button.Bounds.Location.X,
                    this.button.Bounds.Location.Y + this.button.Size.Height
                )
            );
        }


        protected ToolDialogLauncherUIAdaptor(ToolStripButton button) {
            this.button = Typesafe.ThrowForNull<ToolStripButton>(button);
            // Every click raises Notify with this adaptor as the sender.
            this.button.Click += (sender, args) => notify.Invoke(this, EventArgs.Empty);
        }


        #region member variable

        protected readonly ToolStripButton button;

        /// <summary>
        /// Starts with an empty handler, so the click forwarder can invoke it before anyone
        /// subscribes.
        /// </summary>
        private event EventHandler notify = (sender, args) => {};

        #endregion
    }
}
