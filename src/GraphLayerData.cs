/*
 * Holds the BeginChange and EndChange handler lists for graph layer data, and subclasses raise
 * them through OnBeginChange and OnEndChange.
 */
using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphLayerData : IGraphLayerData
    {
        private EventHandler onBeginChange;
        private EventHandler onEndChange;

        public event EventHandler BeginChange
        {
            add { onBeginChange += value; }
            remove { onBeginChange -= value; }
        }

        public event EventHandler EndChange
        {
            add { onEndChange += value; }
            remove { onEndChange -= value; }
        }

        protected void OnBeginChange()
        {
            this.onBeginChange(this, EventArgs.Empty);
        }

        protected void OnEndChange()
        {
            this.onEndChange(this, EventArgs.Empty);
        }
        
        private static void Fallback(object sender, EventArgs args)
        {
        }

        /// <summary>
        /// Subscribing the private no-op Fallback first keeps both delegates non-null, so the On
        /// methods can invoke them without a null check even when nobody else has subscribed.
        /// </summary>
        public GraphLayerData() 
        {
            this.onBeginChange += Fallback;
            this.onEndChange += Fallback;
        }
    }
}
