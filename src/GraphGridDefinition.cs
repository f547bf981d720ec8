namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Drawing;

    /// <summary>
    /// A definition container that describes graph grid.
    /// The grid lines should be created by using value indeces.
    /// The size of graph grid is limited on grid lines.
    /// In other words, graph grid can't define any size by itself.
    /// </summary>
    public class GraphGridDefinition
    {
        #region --- nested type -----------------------------------------------
        /// <summary>
        /// A immutable definition to hold both data axis tick and render coordinate.
        /// </summary>
        public class GraphTickDefinition
        {
            /// <summary>
            /// Data axis tick.
            /// </summary>
            private double tick;

            /// <summary>
            /// Render coordinate.
            /// </summary>
            private int renderTick;

            /// <summary>
            /// Creates an instance of <see cref="GraphTickDefinition"/> by a specified 
            /// data axis tick and a render coordinated.
            /// </summary>
            /// <param name="tick">
            /// Specify a data axis tick.
            /// </param>
            /// <param name="renderTick">
            /// Specify a render coordinated.
            /// </param>
            public GraphTickDefinition(double tick, int renderTick)
            {
                // Both values are set only here and exposed read-only, so one instance can safely
                // sit in the tick-sorted and render-sorted lists at once.
                this.tick = tick;
                this.renderTick = renderTick;
            }

            /// <summary>
            /// Gets a data axis tick.
            /// </summary>
            /// <value>
            /// Current data axis tick.
            /// </value>
            public double Tick
            {
                get
                {
                    return this.tick;
                }
            }

            /// <summary>
            /// Gets a render coordinated.
            /// </summary>
            /// <value>
            /// Current render coordinated.
            /// </value>
            public int RenderTick
            {
                get
                {
                    return this.renderTick;
                }
            }
        }
        #endregion

        #region --- nested type - comparer  -----------------------------------
        /// <summary>
        /// A comparer class for tick property in type of <see cref="GraphTickDefinition"/>.
        /// </summary>
        private class TickComparer : IComparer<GraphTickDefinition>
        {
            /// <summary>
            /// Compares two instance of <see cref="GraphTickDefinition"/> type.
            /// </summary>
            /// <param name="lhs">
            /// Left hand side instance.
            /// </param>
            /// <param name="rhs">
            /// Right hand side instance.
            /// </param>
            /// <returns>
            /// Negative integer if the tick value of left hand side instance is smaller
            /// compared to right hand instance's one.
            /// Positive integer if the tick value of left hand side instance is lager
            /// compared to right hand instance's one.
            /// Zero integer if the tick value of left hand side instance is the same
            /// compared to right hand instance's one.
            /// </returns>
            #region IComparer<GraphTickDefinition> メンバ

            public int Compare(GraphTickDefinition lhs, GraphTickDefinition rhs)
            {
                // This orders ticks by data value only. Two ticks with equal data values compare
                // as equal, and List.Sort leaves their relative order unspecified.
                return lhs.Tick.CompareTo(rhs.Tick);
            }

            #endregion
        }

        /// <summary>
        /// A comparer class for render property in type of <see cref="GraphTickDefinition"/>.
        /// </summary>
        private class RenderTickComparer : IComparer<GraphTickDefinition>
        {
            /// <summary>
            /// Compares two instance of <see cref="GraphTickDefinition"/> type.
            /// </summary>
            /// <param name="lhs">
            /// Left hand side instance.
            /// </param>
            /// <param name="rhs">
            /// Right hand side instance.
            /// </param>
            /// <returns>
            /// Negative integer if the render value of left hand side instance is smaller
            /// compared to right hand instance's one.
            /// Positive integer if the render value of left hand side instance is lager
            /// compared to right hand instance's one.
            /// Zero integer if the render value of left hand side instance is the same
            /// compared to right hand instance's one.
            /// </returns>
            #region IComparer<GraphTickDefinition> メンバ

            public int Compare(GraphTickDefinition lhs, GraphTickDefinition rhs)
            {
                // This orders ticks by render coordinate only. For a vertical axis where larger
                // data maps to smaller pixel Y, this order is the reverse of the data order.
                return lhs.RenderTick.CompareTo(rhs.RenderTick);
            }

            #endregion
        }
        #endregion

        #region --- field - undefined -----------------------------------------
        #region behavier
        /// <summary>
        /// Ticks of including horizontal axis. Sorted by tick.
        /// </summary>
        private List<GraphTickDefinition> tickSortedX;

        /// <summary>
        /// Ticks of including vertical axis. Sorted by tick.
        /// </summary>
        private List<GraphTickDefinition> tickSortedY;

        /// <summary>
        /// Ticks of including horizontal axis. Sorted by render tick.
        /// </summary>
        private List<GraphTickDefinition> renderTickSortedX;

        /// <summary>
        /// Ticks of including vertical axis. Sorted by render tick.
        /// </summary>
        private List<GraphTickDefinition> renderTickSortedY;
        #endregion

        #region value
        /// <summary>
        /// Determine whether horizontal axis sorted.
        /// </summary>
        private bool horizontalSorted;

        /// <summary>
        /// Determin whether vertical axis sorted.
        /// </summary>
        private bool verticalSorted;
        #endregion
        #endregion

        #region --- constructor -----------------------------------------------
        /// <summary>
        /// Initializes a new instance of the \c GraphGridDefinition class.
        /// </summary>
        public GraphGridDefinition()
        {
            // The same tick objects are kept in two lists per axis, one ordered by data value and
            // one by pixel, so snapping can search whichever coordinate it was given.
            this.tickSortedX = new List<GraphTickDefinition>();
            this.tickSortedY = new List<GraphTickDefinition>();
            this.renderTickSortedX = new List<GraphTickDefinition>();
            this.renderTickSortedY = new List<GraphTickDefinition>();
            // Empty lists count as sorted, so the first getter call does no sort work.
            this.horizontalSorted = true;
            this.verticalSorted = true;
        }
        #endregion

        #region --- property - open -------------------------------------------
        /// <summary>
        /// Gets a set of the horizontal ticks of this definition.
        /// </summary>
        /// <value>
        /// A collection of horizontal render coordinates and axis ticks in type of <see cref="GraphTickDefinition"/>
        /// of this definition.
        /// Guarantees that the elements are ordered by index.
        /// </value>
        public List<GraphTickDefinition> HorizontalTicks
        {
            get
            {
                // The getter sorts lazily on every read, but the work is skipped once the flags
                // are set. The returned list is the live internal list, so any caller that
                // modifies it breaks the sort order.
                this.Sort();
                return this.tickSortedX;
            }
        }

        /// <summary>
        /// Gets a list of the vertical ticks of this definition.
        /// </summary>
        /// <value>
        /// A collection of vertical render coordinates and axis ticks in type of <see cref="GraphTickDefinition"/>
        /// of this definition.
        /// Guarantees that the elements are ordered by index.
        /// </value>
        public List<GraphTickDefinition> VerticalTicks
        {
            get
            {
                this.Sort();
                return this.tickSortedY;
            }
        }

        /// <summary>
        /// Gets a set of the horizontal rendered ticks of this definition.
        /// </summary>
        /// <value>
        /// A collection of horizontal render coordinates and axis ticks in type of <see cref="GraphTickDefinition"/>
        /// of this definition.
        /// Guarantees that the elements are ordered by index.
        /// </value>
        public List<GraphTickDefinition> RenderHorizontalTicks
        {
            get
            {
                this.Sort();
                return this.renderTickSortedX;
            }
        }

        /// <summary>
        /// Gets a list of the vertical rendered ticks of this definition.
        /// </summary>
        /// <value>
        /// A collection of vertical render coordinates and axis ticks in type of <see cref="GraphTickDefinition"/>
        /// of this definition.
        /// Guarantees that the elements are ordered by index.
        /// </value>
        public List<GraphTickDefinition> RenderVerticalTicks
        {
            get
            {
                this.Sort();
                return this.renderTickSortedY;
            }
        }

        /// <summary>
        /// Gets the horizontal axis limitation.
        /// </summary>
        /// <value>
        /// An instance of the value range.
        /// </value>
        public RangeD HorizontalRange
        {
            get
            {
                // The range runs from the first to the last data tick after sorting. With no ticks
                // it is a default RangeD.
                return GetLimit(this.HorizontalTicks);
            }
        }

        /// <summary>
        /// Gets the vertical axis limitation.
        /// </summary>
        /// <value>
        /// An instance of the value range.
        /// </value>
        public RangeD VerticalRange
        {
            get
            {
                return GetLimit(this.VerticalTicks);
            }
        }
        #endregion

        #region --- method - open ---------------------------------------------
        /// <summary>
        /// Snap a specified point by grid definition.
        /// </summary>
        /// <param name="point">
        /// Any point need to snap.
        /// </param>
        /// <returns>
        /// Snapped point in grid definition.
        /// </returns>
        public GraphGridPoint Snap(Point point)
        {
            // Sort must run before the binary choice below, because the neighbour logic assumes
            // ascending order.
            this.Sort();
            var x = Snap(this.renderTickSortedX, point.X);
            var y = Snap(this.renderTickSortedY, point.Y);
            // If either axis has no ticks, the result is NaN data values with a zero render point,
            // the same as the default GraphGridPoint.
            if (x == null || y == null)
            {
                return new GraphGridPoint(new PointD(double.NaN, double.NaN), new Point());
            }

            return new GraphGridPoint(new PointD(x.Tick, y.Tick), new Point(x.RenderTick, y.RenderTick));
        }

        /// <summary>
        /// Snap a specified point by grid definition.
        /// </summary>
        /// <param name="point">
        /// Any point need to snap.
        /// </param>
        /// <returns>
        /// Snapped point in grid definition.
        /// </returns>
        public GraphGridPoint Snap(PointD point)
        {
            this.Sort();
            // A data-coordinate point is snapped on the data-sorted lists, but the result still
            // carries both coordinates of the chosen ticks.
            var x = Snap(this.tickSortedX, point.X);
            var y = Snap(this.tickSortedY, point.Y);
            if (x == null || y == null)
            {
                return new GraphGridPoint(new PointD(double.NaN, double.NaN), new Point());
            }

            return new GraphGridPoint(new PointD(x.Tick, y.Tick), new Point(x.RenderTick, y.RenderTick));
        }

        /// <summary>
        /// Added specified tick to horizontal ticks.
        /// </summary>
        /// <param name="tick">
        /// Data coordinate.
        /// </param>
        /// <param name="renderTick">
        /// Render coordinate.
        /// </param>
        public void AddHorizontalTick(double tick, int renderTick)
        {
            // The same instance goes into both lists, and sorting is deferred by clearing the
            // flag, so adding many ticks costs one sort at the next read.
            var def = new GraphTickDefinition(tick, renderTick);
            this.renderTickSortedX.Add(def);
            this.tickSortedX.Add(def);
            this.horizontalSorted = false;
        }

        /// <summary>
        /// Added specified tick to vertical ticks.
        /// </summary>
        /// <param name="tick">
        /// Data coordinate.
        /// </param>
        /// <param name="renderTick">
        /// Render coordinate.
        /// </param>
        public void AddVerticalTick(double tick, int renderTick)
        {
            // The vertical axis follows the same deferred-sort rule as the horizontal one.
            var def = new GraphTickDefinition(tick, renderTick);
            this.renderTickSortedY.Add(def);
            this.tickSortedY.Add(def);
            this.verticalSorted = false;
        }

        /// <summary>
        /// Removed all horizontal ticks.
        /// </summary>
        public void ClearHorizontalTicks()
        {
            // An empty list is trivially sorted, so the flag is reset to true.
            this.renderTickSortedX.Clear();
            this.tickSortedX.Clear();
            this.horizontalSorted = true;
        }

        /// <summary>
        /// Removed all vertical ticks.
        /// </summary>
        public void ClearVerticalTicks()
        {
            this.renderTickSortedY.Clear();
            this.tickSortedY.Clear();
            this.verticalSorted = true;
        }

        /// <summary>
        /// Get the specified line's point on the limitation of this graph grid definition.
        /// It is defined in normalized coodinate.
        /// geometorical mapper.
        /// </summary>
        /// <param name="normalizedLine">
        /// Line to get crossing point of the limitation of this graph grid definition.
        /// Specified line must be defined in normalized coodinated.
        /// </param>
        /// <returns>
        /// The points of crossing the specified line and the limitation of this definitioni.
        /// Points are defined in normalized coodinate.
        /// </returns>
        public PointD[] GetNormalizedCrossPoints(Line normalizedLine)
        {
            // generate segments in the normalized coodinate.
            this.Sort();
            // With no ticks on either axis the grid has no extent, so an empty array is returned
            // rather than crossings of the unit square.
            if (this.renderTickSortedX.Count < 1 || this.renderTickSortedY.Count < 1)
            {
                return new PointD[0];
            }

            var normalizedSegments = new List<Segment>();
            // The four sides of the unit square are its bottom, right, top and left edges, in
            // normalized coordinates.
            normalizedSegments.Add(new Segment(new PointD(0.0, 0.0), new PointD(1.0, 0.0)));
            normalizedSegments.Add(new Segment(new PointD(1.0, 0.0), new PointD(1.0, 1.0)));
            normalizedSegments.Add(new Segment(new PointD(0.0, 1.0), new PointD(1.0, 1.0)));
            normalizedSegments.Add(new Segment(new PointD(0.0, 0.0), new PointD(0.0, 1.0)));

            var points = new List<PointD>();
            foreach (var segment in normalizedSegments)
            {
                var p = segment.CrossPointTo(normalizedLine);
                // A line through a corner crosses two sides at the same point. The Contains check
                // keeps one copy, so a diagonal through opposite corners yields two points, not
                // four.
                if (!double.IsNaN(p.X) && !double.IsNaN(p.Y) && !points.Contains(p))
                {
                    points.Add(p);
                }
            }

            return points.ToArray();
        }
        #endregion

        #region --- method - private helper -----------------------------------
        /// <summary>
        /// Sort inner rendered ticks by rendered tick.
        /// </summary>
        private void Sort()
        {
            // Both lists of an axis are sorted together under one flag, so they can never disagree
            // about whether they are current.
            if (!this.horizontalSorted)
            {
                this.renderTickSortedX.Sort(new RenderTickComparer());
                this.tickSortedX.Sort(new TickComparer());
                this.horizontalSorted = true;
            }

            if (!this.verticalSorted)
            {
                this.renderTickSortedY.Sort(new RenderTickComparer());
                this.tickSortedY.Sort(new TickComparer());
                this.verticalSorted = true;
            }
        }

        /// <summary>
        /// Snap a render coordinated point by grid definition.
        /// </summary>
        /// <param name="sortedList">
        /// Specify a sorted list to snap.
        /// </param>
        /// <param name="x">
        /// Any render coordinated point need to snap.
        /// </param>
        /// <returns>
        /// Snapped point in this definition limitation. 
        /// If specified point is outof this definition limitation then null is returned.
        /// </returns>
        private static GraphTickDefinition Snap(List<GraphTickDefinition> sortedList, int x)
        {
            var index = GetIndexOverFor(sortedList, x);
            // A negative index occurs only for an empty list.
            if (index < 0)
            {
                return null;
            }

            // Index 0 means the value is at or before the first tick, so anything left of the grid
            // snaps to the first tick.
            if (index == 0)
            {
                return sortedList[0];
            }

            var snapping = sortedList[index].RenderTick;
            var snapped = sortedList[index - 1].RenderTick;
            // The value snaps to the nearer of the ticks on either side, and an exact tie goes to
            // the lower tick. For example, with ticks at 10 and 20, a value of 15 gives 10. A
            // value past the last tick keeps index Count-1, and the negative distance picks the
            // last tick.
            return sortedList[x - snapped <= snapping - x ? index - 1 : index];
        }

        /// <summary>
        /// Snap a data coordinated point by grid definition.
        /// </summary>
        /// <param name="sortedList">
        /// Specify a sorted list to snap.
        /// </param>
        /// <param name="x">
        /// Any data coordinated point need to snap.
        /// </param>
        /// <returns>
        /// Snapped point in this definition limitation. 
        /// If specified point is outof this definition limitation then null is returned.
        /// </returns>
        private static GraphTickDefinition Snap(List<GraphTickDefinition> sortedList, double x)
        {
            var index = GetIndexOverFor(sortedList, x);
            if (index < 0)
            {
                return null;
            }

            if (index == 0)
            {
                return sortedList[0];
            }

            var snapping = sortedList[index].Tick;
            var snapped = sortedList[index - 1].Tick;
            // The same nearest-tick rule applies to data values, with ties going to the lower
            // tick.
            return sortedList[x - snapped <= snapping - x ? index - 1 : index];
        }

        /// <summary>
        /// Gets the limit value in <see cref="RangeD"/> type.
        /// </summary>
        /// <param name="sortedList">
        /// Specify a sorting list to retrieve.
        /// </param>
        /// <returns>
        /// limit value in <see cref="RangeD"/> type.
        /// </returns>
        private static RangeD GetLimit(List<GraphTickDefinition> sortedList)
        {
            RangeD range = new RangeD();
            var count = sortedList.Count;
            if (count > 0)
            {
                // The range relies on the list being sorted by data value, so the first and last
                // entries are the minimum and maximum.
                range = new RangeD(sortedList[0].Tick, sortedList[count - 1].Tick);
            }

            return range;
        }

        /// <summary>
        /// Gets the index of tick that first over the specified value.
        /// </summary>
        /// <param name="sortedList">
        /// Specify a sorted list to search.
        /// </param>
        /// <param name="x">
        /// Specify a render coordinated value.
        /// </param>
        /// <returns>
        /// The index of target tick.
        /// </returns>
        private static int GetIndexOverFor(List<GraphTickDefinition> sortedList, int x)
        {
            if (sortedList.Count < 1)
            {
                return -1;
            }

            for (int i = 0; i < sortedList.Count; i++)
            {
                // This is a linear scan for the first tick at or beyond x. It is O(n), which is
                // acceptable for grid tick counts.
                if (x <= sortedList[i].RenderTick)
                {
                    return i;
                }
            }

            // A value beyond every tick returns the last index rather than -1, so points past the
            // grid still snap to the final tick.
            return sortedList.Count - 1;
        }

        /// <summary>
        /// Gets the index of tick that first over the specified value.
        /// </summary>
        /// <param name="sortedList">
        /// Specify a sorted list to search.
        /// </param>
        /// <param name="x">
        /// Specify a data coordinated value.
        /// </param>
        /// <returns>
        /// The index of target tick.
        /// </returns>
        private static int GetIndexOverFor(List<GraphTickDefinition> sortedList, double x)
        {
            if (sortedList.Count < 1)
            {
                return -1;
            }

            for (int i = 0; i < sortedList.Count; i++)
            {
                if (x <= sortedList[i].Tick)
                {
                    return i;
                }
            }

            // Data values beyond the largest tick clamp to the last index in the same way.
            return sortedList.Count - 1;
        }
        #endregion
    }
}
