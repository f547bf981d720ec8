/*
 * A graph layer whose Render only raises Rendering with the given Graphics, leaving all drawing to
 * subscribers. The handler delegate starts as a private no-op that outside code cannot remove, so
 * invoking it never meets null even with no subscribers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphTraceLayer : GraphLayer
    {
        public GraphTraceLayer(
            CreateGraphicsMethod createGraphics, 
            BeginInvalidateMethod beginInvalidate, 
            EndInvalidateMethod endInvalidate, 
            GetCursorMethod getCursor, 
            SetCursorMethod setCursor)
            : base(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor)
        {
            dp = Fallback;
        }
        private GraphLayerRenderEventHandler dp;
        public event GraphLayerRenderEventHandler Rendering
        {
            add { onRendering += value; }
            remove { onRendering -= value; }
        }
        private event GraphLayerRenderEventHandler onRendering
        {
            add
            {
                // This is a lock-free add: it combines the handler with the current value and
                // stores the result only if the value is unchanged. If another thread changed it
                // first, the loop retries with the value it saw.
                GraphLayerRenderEventHandler dp0, dp1 = this.dp;
                do
                {
                    dp0 = dp1;
                    GraphLayerRenderEventHandler dp2 = (GraphLayerRenderEventHandler)System.Delegate.Combine(dp0, value);
                    dp1 = System.Threading.Interlocked.CompareExchange<GraphLayerRenderEventHandler>(ref this.dp, dp2, dp0);
                }
                while (dp1 != dp0);
            }
            remove
            {
                GraphLayerRenderEventHandler dp0, dp1 = this.dp;
                do
                {
                    dp0 = dp1;
                    // Removal uses the same retry pattern. Removing a handler that is not present
                    // leaves the delegate as it was.
                    GraphLayerRenderEventHandler dp2 = (GraphLayerRenderEventHandler)System.Delegate.Remove(dp0, value);
                    dp1 = System.Threading.Interlocked.CompareExchange<GraphLayerRenderEventHandler>(ref this.dp, dp2, dp0);
                }
                while (dp1 != dp0);
            }
        }
        public override void Render(Graphics graphics)
        {
            // A null Graphics is rejected before any handler runs.
            if (graphics == null)
                throw new ArgumentNullException();
            this.dp(this, new GraphLayerRenderEventArgs(graphics));
        }
        private static void Fallback(object sender, GraphLayerRenderEventArgs args) { /* NOP */ }
    }
}
