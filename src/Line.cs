/*
 * Infinite 2-D line stored as a·x + b·y + c = 0. It can be built from two points or from a point
 * and a direction, can solve for x or y, and can intersect another line.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class Line
    {
        private double a;
        private double b;
        private double c;

        public Line()
          : this(new PointD(), new PointD())
        {
        }

        /// <summary>
        /// Points (0,0) and (2,4) give a = 4, b = −2, c = 0, that is 4x − 2y = 0, or y = 2x. Two
        /// equal points give all three coefficients as zero.
        /// </summary>
        public Line(PointD p1, PointD p2)
        {
            this.a = p2.Y - p1.Y;
            this.b = p1.X - p2.X;
            this.c = p2.X * p1.Y - p1.X * p2.Y;
        }

        /// <summary>
        /// The vector (dx, dy) is the line's direction, so (a, b) = (dy, −dx) is a normal to it.
        /// </summary>
        public Line(PointD point, double dx, double dy)
        {
            this.a = dy;
            this.b = -dx;
            this.c = point.Y * dx - point.X * dy;
        }

        /// <summary>
        /// True only when all three coefficients are zero. The default constructor and two equal
        /// points produce this state.
        /// </summary>
        public bool IsEmpty
        {
            get
            {
                if (this.a == 0.0 && this.b == 0.0)
                    return this.c == 0.0;
                return false;
            }
        }

        public double CalculateX(double y)
        {
            // A horizontal line has a = 0, so this double division gives infinity or NaN.
            return -(this.b * y + this.c) / this.a;
        }

        public double CalculateY(double x)
        {
            // A vertical line has b = 0, so this double division gives infinity or NaN.
            return -(this.a * x + this.c) / this.b;
        }

        public PointD CrossPointTo(Line line)
        {
            // Cramer's rule is used. A zero determinant means the lines are parallel or the same,
            // and the result is then (NaN, NaN).
            double d = this.a * line.b - line.a * this.b;
            if (d == 0.0)
                return new PointD(double.NaN, double.NaN);
            // Example: y = 2x (4, −2, 0) and y = 1 (0, −1, 1) give d = −4, x = −2 / −4 = 0.5 and y
            // = −4 / −4 = 1.
            return new PointD((this.b * line.c - line.b * this.c) / d, (line.a * this.c - this.a * line.c) / d);
        }
    }
}
