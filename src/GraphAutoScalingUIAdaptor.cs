/*
 * Adapts a toolbar split button to the IGraphAutoScalingUI contract. The button's ImageKey is the
 * only store of the enabled state, and a click on the button part raises AutoScaling only while
 * that state is on. The constructor starts the button enabled and puts an empty static handler in
 * the private event first, so raising it needs no null check when nobody has subscribed.
 */
using System;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Represents the UI adaptor for the graph autoscaling.
    /// </summary>
    public class GraphAutoScalingUIAdaptor : IGraphAutoScalingUI
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphAutoScalingUIAdaptor"/> class.
        /// </summary>
        public GraphAutoScalingUIAdaptor(ToolStripSplitButton graphAutoScalingButton)
        {
            if (graphAutoScalingButton == null)
            {
                throw new ArgumentNullException();
            }
            this.graphAutoScalingButton = graphAutoScalingButton;
            this.graphAutoScalingButton.ImageKey = "AutoScale";
            // ButtonClick fires for the main part of the split button only, so opening its
            // drop-down does not trigger scaling.
            this.graphAutoScalingButton.ButtonClick += new EventHandler(graphAutoScalingButton_Click);
            onAutoScaling = Fallback;
        }

        private ToolStripSplitButton graphAutoScalingButton;

        #region IGraphAutoScalingUI メンバ

        private event EventHandler onAutoScaling;

        public event EventHandler AutoScaling
        {
            add
            {
                onAutoScaling += value;
            }
            remove
            {
                onAutoScaling -= value;
            }
        }

        public bool AutoScalingEnabled
        {
            get
            {
                // Any key other than exactly "AutoScale", including null or a key set directly on
                // the button, reads as disabled.
                return "AutoScale" == graphAutoScalingButton.ImageKey;
            }
            set
            {
                graphAutoScalingButton.ImageKey = (value) ? "AutoScale" : "AutoScaleOff";
            }
        }

        #endregion

        private void graphAutoScalingButton_Click(object sender, EventArgs args)
        {
            if (AutoScalingEnabled)
            {
                onAutoScaling(this, EventArgs.Empty);
            }
        }

        private static void Fallback(object sender, EventArgs args)
        {
        }
    }
}
