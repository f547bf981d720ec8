/*
 * Relays a layer's data change notifications to its GUI layer: BeginChange opens an invalidation
 * and EndChange closes it with the clip that a subclass supplies through GetInvalidateClip. Both
 * subscriptions are made in the constructor and removed by Dispose through the overridable
 * Disposing.
 */
using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public abstract class GraphLayerCoordinator : IDisposable
    {
        private IGraphLayerData data;
        private IGraphLayer gui;

        protected abstract Rectangle GetInvalidateClip();

        protected GraphLayerCoordinator(IGraphLayerData data, IGraphLayer gui)
        {
            Typesafe.ThrowForNull(data);
            Typesafe.ThrowForNull(gui);
            this.data = data;
            this.data.BeginChange += new EventHandler(data_BeginChange);
            this.data.EndChange += new EventHandler(data_EndChange);
            this.gui = gui;
        }

        private void data_BeginChange(object sender, EventArgs args)
        {
            this.gui.BeginInvalidate();
        }

        private void data_EndChange(object sender, EventArgs args)
        {
            this.gui.EndInvalidate(GetInvalidateClip());
        }

        public void Dispose()
        {
            Disposing();
        }

        /// <summary>
        /// An override that skips the base call leaves both handlers attached to the data object.
        /// </summary>
        protected virtual void Disposing()
        {
            this.data.BeginChange -= new EventHandler(data_BeginChange);
            this.data.EndChange -= new EventHandler(data_EndChange);
        }
    }
}
