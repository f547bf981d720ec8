/*
 * Adapts a toolbar button to the IGraphUndoScalingUI contract, with the button's ImageKey as the
 * only record of whether undo is enabled. The button starts as "UndoScalingOff", so UndoScaling
 * fires only after UndoScalingEnabled has been set true and the button is then clicked. An empty
 * static handler is put in the event first, so raising it needs no null check when there are no
 * subscribers.
 */
using System;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Represents the UI adaptor for the graph undo scaling.
    /// </summary>
    public class GraphUndoScalingUIAdaptor : IGraphUndoScalingUI
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="Agilent.B1500.Test.Operation.TracerTest.GraphUndoScalingUIAdaptor"/> class.
        /// </summary>
        public GraphUndoScalingUIAdaptor(ToolStripButton graphUndoScalingButton)
        {
            if (graphUndoScalingButton == null)
            {
                throw new ArgumentNullException();
            }
            this.graphUndoScalingButton = graphUndoScalingButton;
            this.graphUndoScalingButton.ImageKey = "UndoScalingOff";
            this.graphUndoScalingButton.Click += new EventHandler(graphUndoScalingButton_Click);
            onUndoScaling = Fallback;
        }

        private ToolStripButton graphUndoScalingButton;

        #region IGraphUndoScalingUI メンバ

        private event EventHandler onUndoScaling;

        public event EventHandler UndoScaling
        {
            add
            {
                onUndoScaling += value;
            }
            remove
            {
                onUndoScaling -= value;
            }
        }

        public bool UndoScalingEnabled
        {
            get
            {
                return "UndoScaling" == graphUndoScalingButton.ImageKey;
            }
            set
            {
                graphUndoScalingButton.ImageKey = (value) ? "UndoScaling" : "UndoScalingOff";
            }
        }

        #endregion

        /// <summary>
        /// A click made while the key is "UndoScalingOff" is dropped here, not queued, so enabling
        /// undo later does not replay it.
        /// </summary>
        private void graphUndoScalingButton_Click(object sender, EventArgs args)
        {
            if (UndoScalingEnabled)
            {
                onUndoScaling(this, EventArgs.Empty);
            }
        }
        
        private static void Fallback(object sender, EventArgs args)
	    {
	    }
    }
}
