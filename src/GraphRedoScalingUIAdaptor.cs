/*
 * Adapts a toolbar button to the IGraphRedoScalingUI contract and stores the enabled state only in
 * the button's ImageKey. The button starts with the "RedoScalingOff" image, so clicks are ignored
 * until RedoScalingEnabled is set true; while it is enabled, each click raises RedoScaling. An
 * empty static handler is put in the private event first, so raising it needs no null check when
 * there are no subscribers.
 */
using System;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Represents the UI adaptor for the graph redo scaling.
    /// </summary>
    public class GraphRedoScalingUIAdaptor : IGraphRedoScalingUI
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphRedoScalingUIAdaptor"/> class.
        /// </summary>
        public GraphRedoScalingUIAdaptor(ToolStripButton graphRedoScalingButton)
        {
            if (graphRedoScalingButton == null)
            {
                throw new ArgumentNullException();
            }
            this.graphRedoScalingButton = graphRedoScalingButton;
            this.graphRedoScalingButton.ImageKey = "RedoScalingOff";
            this.graphRedoScalingButton.Click += new EventHandler(graphRedoScalingButton_Click);
            onRedoScaling = Fallback;
        }

        private ToolStripButton graphRedoScalingButton;

        #region IGraphRedoScalingUI メンバ

        private event EventHandler onRedoScaling;

        public event EventHandler RedoScaling
        {
            add
            {
                onRedoScaling += value;
            }
            remove
            {
                onRedoScaling -= value;
            }
        }

        public bool RedoScalingEnabled
        {
            get
            {
                // Reads true only for the exact key "RedoScaling"; null or any other key,
                // including one set directly on the button, counts as disabled.
                return "RedoScaling" == graphRedoScalingButton.ImageKey;
            }
            set
            {
                graphRedoScalingButton.ImageKey = (value) ? "RedoScaling" : "RedoScalingOff";
            }
        }

        #endregion

        private void graphRedoScalingButton_Click(object sender, EventArgs args)
        {
            if (RedoScalingEnabled)
            {
                onRedoScaling(this, EventArgs.Empty);
            }
        }

        private static void Fallback(object sender, EventArgs args)
        {
        }
    }
}
