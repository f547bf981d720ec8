/*
 * Ties a menu item on an owner form to a floating sampling-setup dialog. Clicking the item toggles
 * the dialog, the dialog's Keyed event shows or hides it, and the item's check mark follows the
 * dialog's visibility. The dialog is wrapped together with the owner in an AutoFormAggregation,
 * through which it is shown, hidden and positioned. Dispose disposes that aggregation and detaches
 * the Click handler.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <remarks>
    /// In order that accelerator should be available,
    /// a menu is attached on a parent <see cref="AutoForm"/>.
    /// </remarks>
    public class WaveformMonitorCommonSetupMenu : IDisposable
    {
        /// <remarks>
        /// <paramref name="menu"/> should be a member of <paramref name="owner"/>.
        /// </remarks>
        public WaveformMonitorCommonSetupMenu(AutoForm owner, ToolStripMenuItem menu)
            : base()
        {
            dialog = new AutoFormAggregation<AutoForm, WaveformMonitorCommonSetupDialog>(
                Typesafe.ThrowForNull(owner), new WaveformMonitorCommonSetupDialog());
            // Mirrors the dialog's visibility on every change, including changes not made through
            // this class.
            dialog.Operand.VisibleChanged += new EventHandler
            (
                delegate(object sender, EventArgs args)
                {
                    this.menu.Checked = dialog.Operand.Visible;
                }
            );
            dialog.Operand.Common.Keyed += new
                GenericEventHandler<object, GenericEventArgs<int>>
                (
                    delegate(object sender, GenericEventArgs<int> args)
                    {
                        // A negative key value hides the dialog, and zero or a positive value
                        // shows it. Both helpers return early when the dialog is already in that
                        // state, so repeated keys do nothing.
                        if (args.Value < 0)
                        {
                            HideDialog();
                            return;
                        }
                        ShowDialog();
                    }
                );

            // The handlers above read this.menu when they run, not when they are attached.
            this.menu = Typesafe.ThrowForNull(menu);
            this.menu.Click += new System.EventHandler(ToggleDialog);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                dialog.Dispose();
                // A new delegate for the same instance method compares equal to the one that was
                // added, so this removes the constructor's handler.
                menu.Click -= new System.EventHandler(ToggleDialog);
            }
        }
        #region IDisposable メンバ

        public void Dispose()
        {
            Dispose(true);
        }

        #endregion
        
        public IWaveformMonitorCommonSetupUI Common
        {
            get
            {
                return dialog.Operand.Common;
            }
        }

        private void ToggleDialog(object sender, EventArgs args)
        {
            if (dialog.Visible)
            {
                dialog.Hide();
                menu.Checked = false;
                return;
            }

            // Places the dialog at the owner's left edge with its bottom on the owner's bottom: an
            // owner with Bottom 600 and a dialog 200 high puts the dialog's top at 400.
            dialog.Show(
                new System.Drawing.Point
                (dialog.Owner.Left, dialog.Owner.Bottom - dialog.Operand.Height));
            menu.Checked = true;
        }

        private void HideDialog()
        {
            if (!dialog.Visible)
            {
                return;
            }

            dialog.Hide();
            menu.Checked = false;
        }

        private void ShowDialog()
        {
            if (dialog.Visible)
            {
                return;
            }
            dialog.Show(
                    new System.Drawing.Point
                    (dialog.Owner.Left, dialog.Owner.Bottom - dialog.Operand.Height));
            menu.Checked = true;
        }

        private readonly AutoFormAggregation<AutoForm, WaveformMonitorCommonSetupDialog> dialog;
        private readonly ToolStripMenuItem menu;
    }
}
