/*
 * Layer that draws nothing itself. Render checks that graphics is not null, wraps it in
 * GraphLayerRenderEventArgs and raises Rendering, so the drawing comes entirely from whatever the
 * subscribers paint.
 */
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;


namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphApertureLayer : GraphLayer
    {
        public GraphApertureLayer(
            CreateGraphicsMethod createGraphics,
            BeginInvalidateMethod beginInvalidate,
            EndInvalidateMethod endInvalidate,
            GetCursorMethod getCursor,
            SetCursorMethod setCursor
            ) : base(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor) {

            // A no-op handler keeps the delegate non-null, so Render can invoke it when nobody has
            // subscribed.
            this.rendering = new GraphLayerRenderEventHandler(
                (sender, args) =>  {}
                );

        }
        #region Event

        public event GraphLayerRenderEventHandler Rendering {
            add { this.rendering += value; }
            remove { this.rendering -= value; }
        }

        #endregion


        public override void Render(Graphics graphics)
        {
            this.rendering.Invoke(this, new GraphLayerRenderEventArgs(Typesafe.ThrowForNull<Graphics>(graphics)));
        }


        #region member variable

        private GraphLayerRenderEventHandler rendering;

        #endregion
    }
}
