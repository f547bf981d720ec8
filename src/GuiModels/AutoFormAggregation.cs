using System;
using System.Drawing;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Keeps one tool window for the lifetime of its owner. The window is owned by the owner from
    /// the start, so it stays in front of it and goes with it; closing it by the user only hides
    /// it, so it can be shown again until the aggregation is disposed.
    /// </summary>
    public class AutoFormAggregation<TBase, TForm> : IDisposable
        where TBase : Form
        where TForm : Form
    {
        public AutoFormAggregation(TBase owner, TForm operand)
        {
            this.owner = owner;
            this.operand = operand;
            this.operand.Owner = owner;
            this.operand.FormClosing += new FormClosingEventHandler(this.operand_FormClosing);
        }

        public TBase Owner
        {
            get { return this.owner; }
        }

        public TForm Operand
        {
            get { return this.operand; }
        }

        public bool Visible
        {
            get { return this.operand.Visible; }
        }

        /// <summary>
        /// Shows the window with its top-left corner at the given screen point.
        /// </summary>
        public void Show(Point location)
        {
            this.operand.Location = location;
            this.operand.Show();
        }

        public void Hide()
        {
            this.operand.Hide();
        }

        public void Dispose()
        {
            this.operand.FormClosing -= new FormClosingEventHandler(this.operand_FormClosing);
            this.operand.Dispose();
        }

        private void operand_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                this.operand.Hide();
            }
        }

        private readonly TBase owner;
        private readonly TForm operand;
    }
}
