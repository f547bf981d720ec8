/*
 * Holds a string with its font, location and rotation angle, and draws it onto a Graphics surface,
 * skipping text that cannot be placed and restoring any transform it changes for rotated output.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
	using System.Drawing;
	using System.Drawing.Drawing2D;

	public class GraphText {
		#region private members
		private string text;
		private Font font;
		private PointF location;
		private float rotation;
		#endregion

		#region constructors
		public GraphText()
			: this(string.Empty)
		{
		}

		/// <summary>
		/// Defaults to 9.75-point Tahoma at (0,0); the parameterless constructor adds empty text,
		/// which Render then skips.
		/// </summary>
		public GraphText(string text)
			: this(text, new Font("Tahoma", 9.75f), new PointF())
		{
		}

		public GraphText(string text, Font font)
			: this(text, font, new PointF())
		{
		}

		private GraphText(string text, Font font, PointF location)
		{
			this.text = text;
			this.font = Typesafe.ThrowForNull(font);
			this.location = location;
			rotation = 0f;
		}
		#endregion

		#region public properties
		public string Text {
			get {
				return text;
			}
			set {
				text = value;
			}
		}

		public Font Font {
			get {
				return font;
			}
		}

		public PointF Location {
			get {
				return location;
			}
			set {
				location = value;
			}
		}

		public float Rotation {
			get {
				return rotation;
			}
			set {
				rotation = value;
			}
		}
		#endregion

		#region public methods
		public SizeF MeasureText(Graphics graphics)
		{
			return graphics.MeasureString(text, font);
		}

		public void Render(Graphics graphics)
		{
			// Draws with the shared text brush held by GraphicTraitsController.Singleton.
			Render(graphics, (Brush)GraphicTraitsController.Singleton.Text);
		}

		public void Render(Graphics graphics, Brush brush)
		{
			Typesafe.ThrowForNull(graphics);
			Typesafe.ThrowForNull(brush);
			if (IsRenderable()) {
				// Unrotated text needs no transform, so it is drawn directly at its location.
				if (rotation == 0f) {
					graphics.DrawString(text, font, brush, location);
					return;
				}
				// Shifts the location to the origin, rotates by Rotation degrees, then shifts
				// back, so with an identity starting transform the text pivots on its own
				// location; the saved matrix is put back so later drawing is unaffected.
				Matrix saved = graphics.Transform;
				graphics.TranslateTransform(-location.X, -location.Y);
				graphics.RotateTransform(rotation, MatrixOrder.Append);
				graphics.TranslateTransform(location.X, location.Y, MatrixOrder.Append);
				graphics.DrawString(text, font, brush, location);
				graphics.Transform = saved;
			}
		}
		#endregion

		#region private methods
		/// <summary>
		/// False when text is null or empty or either coordinate is NaN, so Render draws nothing in
		/// those cases.
		/// </summary>
		private bool IsRenderable()
		{
			return !string.IsNullOrEmpty(text) && !float.IsNaN(location.X) && !float.IsNaN(location.Y);
		}
		#endregion
	}
}
