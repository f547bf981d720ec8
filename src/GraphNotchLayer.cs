/*
 * A graph layer that draws nothing itself and instead passes its Graphics to Rendering
 * subscribers, which is how the notch coordinator paints onto it.
 */
using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphNotchLayer : GraphLayer
    {
        private GraphLayerRenderEventHandler onRendering;
        
        public GraphNotchLayer(
            GraphLayer.CreateGraphicsMethod createGraphics,
            GraphLayer.BeginInvalidateMethod beginInvalidate, 
            GraphLayer.EndInvalidateMethod endInvalidate,
            GraphLayer.GetCursorMethod getCursor, 
            GraphLayer.SetCursorMethod setCursor) :
            base(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor)
        {
            // The no-op Fallback keeps onRendering non-null, so Render can raise the event even
            // when there are no subscribers.
            this.onRendering += Fallback;
        }

        public event GraphLayerRenderEventHandler Rendering
        {
            add { this.onRendering += value; }
            remove { this.onRendering -= value; }
        }

        /// <summary>
        /// A null Graphics throws before any handler runs.
        /// </summary>
        public override void Render(Graphics graphics)
        {
            if (graphics == null) { throw new ArgumentNullException(); }
            this.onRendering(this, new GraphLayerRenderEventArgs(graphics));
        }

        private static void Fallback(object sender, GraphLayerRenderEventArgs args)
        {
        }
    }
}
