/*
 * Immutable 2D point with double coordinates; Delta returns the vector from a to b, e.g. (1,2) to
 * (4,6) gives (3,4).
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
	public struct PointD {
		private double x;
		private double y;

		// client API
		public static PointD Delta(PointD a, PointD b) {
			return new PointD(b.X - a.X, b.Y - a.Y);
		}

		// client API
		public PointD(double x, double y) {
			this.x = x;
			this.y = y;
		}

		// client API
		public double X {
			get {
				return x;
			}
		}
		public double Y {
			get {
				return y;
			}
		}
	}
}
