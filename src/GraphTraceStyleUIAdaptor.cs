/*
 * Shows a trace style as a toolbar button image. The adaptor keeps its own style setting, and
 * builds a new button image on construction, on SyncStyle and whenever SetStyle receives a
 * different setting. Each image is drawn on a clone of the background, and the image it replaces
 * is disposed. Button clicks are passed straight through as Notify.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
using System;
using System.Drawing;
using System.Windows.Forms;

public class GraphTraceStyleUIAdaptor : IGraphTraceStyleUI {
	private GraphTraceStyleSetting style;
	private GraphTraceStyleImageCreator traceImager;
	private ToolStripButton styleButton;
	public GraphTraceStyleUIAdaptor(Image background, GraphTraceStyleSetting style, ToolStripButton styleButton) {
		this.style = Typesafe.Clone(Typesafe.ThrowForNull(style));
		this.traceImager = new GraphTraceStyleImageCreator(Typesafe.ThrowForNull(background));
		this.styleButton = Typesafe.ThrowForNull(styleButton);
		this.styleButton.Image = traceImager.Create(this.style);
	}
	public GraphTraceStyle Style {
		get { return style.Style; }
	}
	public event EventHandler Notify {
		add { styleButton.Click += value; }
		remove { styleButton.Click -= value; }
	}
	public void SyncStyle() {
		// Layout of the parent strip is suspended during the swap. The old image is disposed only
		// after the new one is assigned, so the button never shows a disposed image.
		styleButton.GetCurrentParent().SuspendLayout();
		Image image = styleButton.Image;
		styleButton.Image = traceImager.Create(style);
		image.Dispose();
		styleButton.GetCurrentParent().ResumeLayout();
	}
	public void SetStyle(GraphTraceStyleSetting style) {
		// A setting identical to the current one returns early and keeps the existing image.
		if(Typesafe.ThrowForNull(style).IsIdenticalTo(this.style)) {
			return;
		}
		Image image = styleButton.Image;
		styleButton.Image = traceImager.Create(this.style = Typesafe.Clone(style));
		image.Dispose();
	}
	private class GraphTraceStyleImageCreator {
		private Image background;
		public GraphTraceStyleImageCreator(Image background) {
			this.background = Typesafe.ThrowForNull(background);
		}
		public Image Create(GraphTraceStyleSetting style) {
			return GraphTraceStyleImageCreator.CreateImage(Typesafe.ThrowForNull(style), background);
		}
		private static Image CreateImage(GraphTraceStyleSetting style, Image background) {
			GraphTraceStyle graphTraceStyle = style.Style;
			if(graphTraceStyle == GraphTraceStyle.Dot) {
				// Only the Dot style draws a dotted curve; every other style draws a solid one.
				return CreateTraceImage(style.Pen.Color, System.Drawing.Drawing2D.DashStyle.Dot, background);
			}
			return CreateTraceImage(style.Pen.Color, System.Drawing.Drawing2D.DashStyle.Solid, background);
		}
		private static Image CreateTraceImage(Color color, System.Drawing.Drawing2D.DashStyle style, Image background) {
			Image image = Typesafe.Clone(background);
			using(Graphics graphics = Graphics.FromImage(image)) {
				using(Pen pen = new Pen(color, 2.0f)) {
					pen.DashStyle = style;
					// A 2-pixel curve through fixed points from lower left to upper right,
					// starting at x = -1 so that it enters from the left edge.
					graphics.DrawCurve(pen, new Point[] { new Point(-1, 22), new Point(8, 17), new Point(14, 6), new Point(24, 0) });
				}
			}
			return image;
		}
	}
}
}
