using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Drives the sign toggle: shows the proxy's limitation ("±" none, "+" positive only, "−"
    /// negative only) and on each click moves the proxy on to the next of these in that order,
    /// then shows what the proxy holds and raises PolarityChanged.
    /// </summary>
    internal class PolarityFieldCoordinator : IPolarityFieldCoordinator
    {
        private static readonly string[] Signs = { "\u00b1", "+", "\u2212" };

        private Button button;
        private IPolarityProxy proxy;

        public PolarityFieldCoordinator(Button button)
        {
            this.button = button;
            this.button.Click += this.ButtonClicked;
        }

        public event EventHandler PolarityChanged;

        public IPolarityProxy Proxy
        {
            get { return this.proxy; }
            set
            {
                this.proxy = value;
                this.AssertValueChange();
            }
        }

        public void AssertValueChange()
        {
            if (this.proxy == null)
            {
                this.button.Text = string.Empty;
                return;
            }
            int limitation = this.proxy.LimitationByPolarity;
            this.button.Text = limitation >= 0 && limitation < Signs.Length ? Signs[limitation] : string.Empty;
        }

        private void ButtonClicked(object sender, EventArgs e)
        {
            if (this.proxy == null) return;
            this.proxy.LimitationByPolarity = (this.proxy.LimitationByPolarity + 1) % Signs.Length;
            this.AssertValueChange();
            if (this.PolarityChanged != null) this.PolarityChanged(this, EventArgs.Empty);
        }
    }
}
