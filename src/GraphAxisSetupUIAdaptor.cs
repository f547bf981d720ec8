/*
 * Keeps an axis's scale and polarity in the ImageKey of two toolbar buttons. The ImageKey is both
 * the icon shown from the shared image list and the stored value.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;


namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphAxisSetupUIAdaptor
    {
        /// <summary>
        /// Protected, so it is built only by derived adaptors. All five arguments are required, and
        /// both buttons start at Linear and Plus.
        /// </summary>
        protected GraphAxisSetupUIAdaptor(
            ToolStrip target,
            ImageList imageList,
            IDescriptorFieldCoordinator fieldCoordinator,
            GraphSetupUIButton scaleButton,
            GraphSetupUIButton polarityButton
            )
        {
            if (target == null || imageList == null || fieldCoordinator == null || scaleButton == null || polarityButton == null) {
                throw new ArgumentNullException();
            }


            this.target = target;
            // The toolbar and both buttons share one image list, which needs an image keyed by
            // each AxisScale and AxisPolarity name.
            this.target.ImageList = imageList;

            this.fieldCoordinator = fieldCoordinator;

            this.scaleButton = scaleButton;
            this.scaleButton.ImageList = imageList;
            this.scaleButton.ImageKey = AxisScale.Linear.ToString();

            this.polarityButton = polarityButton;
            this.polarityButton.ImageList = imageList;
            this.polarityButton.ImageKey = AxisPolarity.Plus.ToString();
        }


        public IDescriptorFieldCoordinator DataNameFieldCoordinator { get { return this.fieldCoordinator; } }


        public AxisScale Scale { get { return this.GetScale(); } set { this.SetScale(value); } }


        public AxisPolarity Polarity { get { return this.GetPolarity(); } set { this.SetPolarity(value); } }


        /// <summary>
        /// Subscribers are attached straight to the button's Click. A click does not change Scale
        /// by itself, so a handler has to assign the new value.
        /// </summary>
        public event EventHandler ScaleChange {
            add { this.scaleButton.Click += value; }
            remove { this.scaleButton.Click -= value; }
        }


        public event EventHandler PolarityChange {
            add { this.polarityButton.Click += value; }
            remove { this.polarityButton.Click -= value; }
        }


        private AxisScale GetScale()
        {
            // Parses the ImageKey back into the enum. A key that is not an AxisScale name throws
            // instead of returning a default.
            return (AxisScale)Enum.Parse(typeof(AxisScale), this.scaleButton.ImageKey);
        }


        private void SetScale(AxisScale value)
        {
            this.scaleButton.ImageKey = value.ToString();
        }


        private AxisPolarity GetPolarity()
        {
            // Same round trip as GetScale: the key must be an AxisPolarity name, or Enum.Parse
            // throws.
            return (AxisPolarity)Enum.Parse(typeof(AxisPolarity), this.polarityButton.ImageKey);
        }


        private void SetPolarity(AxisPolarity value)
        {
            this.polarityButton.ImageKey = value.ToString();
        }

        #region member variable

        protected ToolStrip target;
        IDescriptorFieldCoordinator fieldCoordinator;
        GraphSetupUIButton scaleButton;
        GraphSetupUIButton polarityButton;
        
        #endregion
    }
}
