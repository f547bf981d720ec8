namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Drawing;

    /// <summary>
    /// A graph grid point definition composed by data coordinate and rendered coordinate.
    /// </summary>
    public class GraphGridPoint
    {
        #region --- field - undefined -----------------------------------------
        #region behavier
        /// <summary>
        /// An data tick.
        /// </summary>
        private PointD tick;

        /// <summary>
        /// A render tick.
        /// </summary>
        private Point renderTick;
        #endregion
        #endregion

        #region --- constructor -----------------------------------------------
        /// <summary>
        /// Initializes a new instance of the <see cref="GraphGridPoint"/> class.
        /// </summary>
        public GraphGridPoint()
            : this(new PointD(double.NaN, double.NaN), new Point())
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="GraphGridPoint"/> class.
        /// </summary>
        /// <param name="tick">
        /// A data coordinate.
        /// </param>
        /// <param name="renderTick">
        /// A render coordinate.
        /// </param>
        public GraphGridPoint(PointD tick, Point renderTick)
        {
            // PointD and Point are kept by value. A NaN data point marks "no snap" and is produced
            // by the default constructor.
            this.tick = tick;
            this.renderTick = renderTick;
        }
        #endregion

        #region --- property - open -------------------------------------------
        /// <summary>
        /// Gets a data coordinate.
        /// </summary>
        /// <value>
        /// The data coordianted point.
        /// </value>
        public PointD Tick
        {
            get
            {
                return this.tick;
            }
        }

        /// <summary>
        /// Gets a render coordinate.
        /// </summary>
        /// <value>
        /// The render coordianted point.
        /// </value>
        public Point RenderTick
        {
            get
            {
                return this.renderTick;
            }
        }
        #endregion

        /// <summary>
        /// Determines whether the specified System.Object is equal to the current System.Object.
        /// </summary>
        /// <param name="obj">
        /// The System.Object to compare with the current System.Object.
        /// </param>
        /// <returns>
        /// True if the specified System.Object is equal to the current System.Object; otherwise false.
        /// </returns>
        public override bool Equals(object obj)
        {
            var x = obj as GraphGridPoint;
            if (x == null)
            {
                return false;
            }

            // This calls the typed overload, because the argument is typed as GraphGridPoint here.
            return this.Equals(x);
        }

        /// <summary>
        /// Serves as a hash function for a particular type.
        /// </summary>
        /// <returns>A hash code for the current System.Object.</returns>
        public override int GetHashCode()
        {
            // XOR of the two hashes stays consistent with Equals, since equal points have equal
            // parts.
            return this.tick.GetHashCode() ^ this.renderTick.GetHashCode();
        }

        /// <summary>
        /// Returns whether the specified instance in the same value of this instance.
        /// </summary>
        /// <param name="x">
        /// An another instance to compare.
        /// </param>
        /// <returns>
        /// True if the specified object is same value of this object, otherwise false.
        /// </returns>
        public bool Equals(GraphGridPoint x)
        {
            if (x == null)
            {
                return false;
            }

            return IsEquals(this, x);
        }
        #region --- method - private helper -----------------------------------
        /// <summary>
        /// Compares the specified two objects same value.
        /// </summary>
        /// <param name="lhs">
        /// An instance.
        /// </param>
        /// <param name="rhs">
        /// An another instance.
        /// </param>
        /// <returns>
        /// True if the specified objects is same value, otherwise false.
        /// </returns>
        private static bool IsEquals(GraphGridPoint lhs, GraphGridPoint rhs)
        {
            // Equality depends on how PointD.Equals treats NaN. Two unsnapped points compare equal
            // only if that Equals treats NaN as equal to NaN.
            return lhs.renderTick.Equals(rhs.renderTick) && lhs.tick.Equals(rhs.tick);
        }
        #endregion
    }
}
