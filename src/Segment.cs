/*
 * A finite segment between two points that intersects an infinite Line. It returns the crossing
 * only when the crossing lies on the segment, and a NaN point otherwise.
 */
using System;
using System.Drawing.Drawing2D;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public class Segment {
    private PointD p1;
    private PointD p2;

    public Segment(PointD p1, PointD p2) {
      this.p1 = p1;
      this.p2 = p2;
    }

    public PointD CrossPointTo(Line line) {
      PointD p = line.CrossPointTo(new Line(this.p1, this.p2));
      if (double.IsNaN(p.X) || double.IsNaN(p.Y)) {
        return new PointD(double.NaN, double.NaN);
      }
      // Bounds are checked along the axis on which the segment extends more. A nearly vertical
      // segment is therefore judged by Y, where its X range would be too narrow to test reliably.
      if (Math.Abs(this.p1.X - this.p2.X) > Math.Abs(this.p1.Y - this.p2.Y)) {
        if (Math.Min(this.p1.X, this.p2.X) <= p.X && p.X <= Math.Max(this.p1.X, this.p2.X)) {
          return p;
        }
      } else {
        if (Math.Min(this.p1.Y, this.p2.Y) <= p.Y && p.Y <= Math.Max(this.p1.Y, this.p2.Y)) {
          return p;
        }
      }
      return new PointD(double.NaN, double.NaN);
    }
  }
}
