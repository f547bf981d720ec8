/*
 * Adds a vertical direction control to the graph axis setup adaptor. The direction has no field of
 * its own: it is stored as the image key of directionButton, 'BottomUp' for Forward and 'TopDown'
 * for Reverse, and the two Convert overloads translate between them. Listeners subscribe through
 * DirectionChange, which is wired straight to the button's Click.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System.Windows.Forms;

    using Agilent.B1500.GuiModels;

    public class VerticalGraphAxisSetupUIAdaptor : GraphAxisSetupUIAdaptor, IVerticalAxisSetupUI
    {
        // VerticalGraphAxisSetupUIAdaptor class.

        private GraphSetupUIButton directionButton;

        public VerticalGraphAxisSetupUIAdaptor(
            ToolStrip target,
            ImageList imageList,
            IDescriptorFieldCoordinator fieldCoordinator,
            GraphSetupUIButton scaleButton,
            GraphSetupUIButton polarityButton,
            GraphSetupUIButton directionButton) : base(target, imageList, fieldCoordinator, scaleButton, polarityButton)
        {
            if (directionButton == null)
            {
                throw new System.ArgumentNullException();
            }

            // Align axis-setup dialog properties.
            this.directionButton = directionButton;
            // The button shares the adaptor's image list and starts on 'BottomUp', so Direction
            // reads Forward until it is set.
            this.directionButton.ImageList = imageList;
            this.directionButton.ImageKey = "BottomUp";
        }

        public AxisDirection Direction
        {
            get
            {
                return this.GetDirection();
            }
            set
            {
                this.SetDirection(value);
            }
        }

        /// <summary>
        /// Handlers run when the button is clicked, not when the Direction setter changes the image
        /// key.
        /// </summary>
        public event System.EventHandler DirectionChange
        {
            add
            {
                this.directionButton.Click += value;
            }
            remove
            {
                this.directionButton.Click -= value;
            }
        }

        private AxisDirection GetDirection()
        {
            return this.Convert(this.directionButton.ImageKey);
        }

        private void SetDirection(AxisDirection value)
        {
            this.directionButton.ImageKey = this.Convert(value);
        }

        private string Convert(AxisDirection value)
        {
            // Any value other than Forward or Reverse throws ArgumentException.
            switch (value)
            {
                case AxisDirection.Forward:
                    return "BottomUp";
                case AxisDirection.Reverse:
                    return "TopDown";
                default:
                    throw new System.ArgumentException();
            }
        }

        private AxisDirection Convert(string value)
        {
            // If the image key was set elsewhere to any other string, reading Direction throws
            // ArgumentException.
            switch (value)
            {
                case "BottomUp":
                    return AxisDirection.Forward;
                case "TopDown":
                    return AxisDirection.Reverse;
                default:
                    throw new System.ArgumentException();
            }
        }
    }
}
