/*
 * Connects one trace source to a scene's trace layer. It hooks the layer's Rendering event and
 * keeps a renderer built from the source's mapping traits. AutoScaling runs only when the source's
 * option is on and its translation has autoscale set. It rewrites that translation's norm and
 * offset, and the drawn trace reflects this only after PreprocessRendering rebuilds the cached
 * geometry.
 */
using System;

using Agilent.B1500.Test.Methods.TracerTest;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class WaveformScopeTraceCoordinator : IDisposable
    {
        private readonly IWaveformScopeTraceSource trace;
        private readonly GraphTraceLayer layer;
        private readonly WaveformScopeTraceRenderer renderer;

        public WaveformScopeTraceCoordinator(IWaveformScopeTraceSource trace, GraphScene scene)
        {
            this.trace = trace.ThrowForNull();

            this.layer = (GraphTraceLayer)((scene.ThrowForNull()).GetLayer(typeof(GraphTraceLayer)));
            this.layer.Rendering += new GraphLayerRenderEventHandler(Render);
            this.renderer = new WaveformScopeTraceRenderer(this.trace.Mapping);
        }

        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing == true)
            {
                this.layer.Rendering -= new GraphLayerRenderEventHandler(Render);
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public IWaveformScopeTraceSource ScopeTrace
        {
            get { return this.trace; }
        }

        public void AutoScaling(WaveformScopeMapper mapper)
        {
            if ((this.trace.Option.Value == true) && (this.trace.Mapping.Translation.AutoScale == true))
                this.renderer.DataAutoScaling(this.trace.GetTrace(), mapper);
            
        }

        public void PreprocessRendering(WaveformScopeMapper mapper)
        {
            // When the option is off, the renderer's cache is emptied, so the layer draws nothing
            // for this trace.
            if (this.trace.Option.Value == true)
                this.renderer.PreprocessRendering(this.trace.GetTrace(), mapper);
            else this.renderer.Clear();
        }

        private void Render(Object sender, GraphLayerRenderEventArgs args)
        {
            this.renderer.Render(args.Graphics);
        }
    }
}
