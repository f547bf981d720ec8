/*
 * Layer that does no work itself: its render and mouse calls are passed on to subscribers through
 * two events. This lets a coordinator such as GraphZoomCoordinator provide the behaviour without
 * deriving from GraphLayer. Process reports whether a subscriber marked the event handled.
 */
using Agilent.B1500.GuiModels;
using System;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphZoomLayer : GraphLayer
    {
        public GraphZoomLayer(GraphLayer.CreateGraphicsMethod createGraphics, GraphLayer.BeginInvalidateMethod beginInvalidate, GraphLayer.EndInvalidateMethod endInvalidate, GraphLayer.GetCursorMethod getCursor, GraphLayer.SetCursorMethod setCursor)
            : base(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor)
        {
            // Each event starts with a no-op Fallback handler, so invoking it never meets a null
            // delegate even when nobody has subscribed or every subscriber has left.
            this.rendering = new GraphLayerRenderEventHandler(GraphZoomLayer.Fallback);
            this.mouseInput = new GraphLayerMouseEventHandler(GraphZoomLayer.Fallback);
        }

        public event GraphLayerRenderEventHandler Rendering
        {
            add
            {
                this.rendering += value;
            }
            remove
            {
                this.rendering -= value;
            }
        }

        public event GraphLayerMouseEventHandler MouseInput
        {
            add
            {
                this.mouseInput += value;
            }
            remove
            {
                this.mouseInput -= value;
            }
        }

        public override void Render(Graphics graphics)
        {
            if (graphics == null)
            {
                throw new ArgumentNullException();
            }

            // All render subscribers are called in turn with the same Graphics.
            this.rendering(this, new GraphLayerRenderEventArgs(graphics));
        }

        public override bool Process(MouseTrackedEventArgs args)
        {
            if (args == null)
            {
                throw new ArgumentNullException();
            }

            GraphLayerMouseEventArgs args1 = new GraphLayerMouseEventArgs(args);
            // Every subscriber gets the same args object, so the returned Handled value is
            // whatever the subscribers last left in it. It is false when only the fallback is
            // attached.
            this.mouseInput(this, args1);
            return args1.Handled;
        }

        private static void Fallback(object sender, GraphLayerRenderEventArgs args)
        {
        }

        private static void Fallback(object sender, GraphLayerMouseEventArgs args)
        {
        }

        private event GraphLayerRenderEventHandler rendering;

        private event GraphLayerMouseEventHandler mouseInput;
    }
}
