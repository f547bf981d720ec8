/*
 * Stacks graph layers over one GraphCanvas. The layering callback builds the layers from the
 * scene's own graphics, invalidation and cursor methods. Render draws the layers in array order,
 * and Process offers mouse input to each layer until one takes it. Repaints are batched between
 * BeginInvalidate and EndInvalidate, so several changes cost one canvas invalidation.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphScene
	{
		public delegate GraphLayer [] LayeringMethod (GraphLayer.CreateGraphicsMethod createGraphics,
			GraphLayer.BeginInvalidateMethod beginInvalidate, GraphLayer.EndInvalidateMethod endInvalidate,
			GraphLayer.GetCursorMethod getCursor, GraphLayer.SetCursorMethod setCursor);

		public GraphScene (GraphCanvas canvas, LayeringMethod layering)
		{
			this.canvas = Typesafe.ThrowForNull (canvas);
			layers = Typesafe.ThrowForNull (layering) (CreateGraphics, BeginInvalidate, EndInvalidate, GetCursor, SetCursor);
			foreach (GraphLayer it in layers)
				Typesafe.ThrowForNull (it);
			
			invalidater = null;
			invalidateClip = default (Rectangle);
		}

		public Size Size
		{
			get
			{
				return canvas.Size;
			}
		}

		public Color BackColor
		{
			get
			{
				return canvas.BackColor;
			}
			set
			{
				canvas.BackColor = value;
			}
		}

		public Graphics CreateGraphics ()
		{
			return canvas.CreateGraphics ();
		}

		public Form FindOwnerForm ()
		{
			return canvas.FindForm ();
		}

		public Point PointToScreen (Point x)
		{
			return canvas.PointToScreen (x);
		}

		/// <summary>
		/// Matches the exact runtime type, so a subclass of the requested type is not found.
		/// Returns the first match, or null when no layer matches.
		/// </summary>
		public GraphLayer GetLayer (Type type)
		{
			foreach (GraphLayer it in layers)
			{
				if (it.GetType ().Equals (type))
					return it;
			}
			return null;
		}

		public void Render (Graphics graphics)
		{
			Typesafe.ThrowForNull (graphics);
			foreach (GraphLayer it in layers)
				it.Render (graphics);
		}

		public void Process (MouseTrackedEventArgs args)
		{
			Typesafe.ThrowForNull (args);
			foreach (GraphLayer it in layers)
			{
				// A layer that returns true consumes the event, and layers later in the array
				// never see it.
				if (it.Process (args))
					break;
			}
		}

		public void Invalidate ()
		{
			canvas.Invalidate ();
		}

		public void BeginInvalidate ()
		{
			BeginInvalidate (this);
		}

		public void EndInvalidate ()
		{
			EndInvalidate (this, new Rectangle (Point.Empty, canvas.Size)); 
		}

		private void BeginInvalidate (object invalidater)
		{
			if (null == this.invalidater)
			{
				this.invalidater = invalidater;
				invalidateClip = default (Rectangle);
			}
		}

		/// <summary>
		/// Only the caller that opened the batch can close it; other callers just widen the pending
		/// clip. The owner's call repaints the merged clip, or the whole canvas if the clip is
		/// still empty, and frees the batch for the next BeginInvalidate. With no batch open, the
		/// call does nothing.
		/// </summary>
		private void EndInvalidate (object invalidater, Rectangle clip)
		{
			if (null == this.invalidater)
				return;
			invalidateClip = Rectangle.Union (invalidateClip, clip);
			if (this.invalidater == invalidater)
			{
				this.invalidater = null;
				if (invalidateClip.IsEmpty)
					canvas.Invalidate ();
				else
				{
					canvas.Invalidate (invalidateClip);
					invalidateClip = default (Rectangle);
				}
			}
		}

		private Cursor GetCursor ()
		{
			return canvas.Cursor;
		}

		private void SetCursor (Cursor cursor)
		{
			canvas.Cursor = cursor;
		}

		private GraphCanvas canvas;
		private GraphLayer [] layers;
		private object invalidater;
		private Rectangle invalidateClip;
	}
}
