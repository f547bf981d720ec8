/*
 * Connects a grid renderer to a scene's GraphGridLayer. It subscribes to the layer's Rendering
 * event and draws the renderer's prepared paths with that event's Graphics. PreprocessRendering
 * rebuilds those paths for a mapper. Dispose removes the subscription.
 */
using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public class WaveformScopeGridCoordinator : IDisposable {
    private readonly GraphGridLayer layer;
    private readonly WaveformScopeGridRenderer renderer;

    public WaveformScopeGridCoordinator(GraphScene scene) {
      Typesafe.ThrowForNull(scene);
      this.layer = (GraphGridLayer) scene.GetLayer(typeof(GraphGridLayer));
      this.layer.Rendering += new GraphLayerRenderEventHandler(Render);
      this.renderer = new WaveformScopeGridRenderer();
    }

    protected virtual void Dispose(bool disposing) {
      if (disposing) {
        // Removing a freshly created delegate works because delegate equality compares target and
        // method.
        this.layer.Rendering -= new GraphLayerRenderEventHandler(Render);
      }
    }

    public void Dispose() {
      Dispose(true);
    }

    public void PreprocessRendering(WaveformScopeMapper mapper) {
      this.renderer.PreprocessRendering(mapper);
    }

    private void Render(object sender, GraphLayerRenderEventArgs args) {
      this.renderer.Render(args.Graphics);
    }
  }
}
