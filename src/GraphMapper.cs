/*
 * Turns a graph's pixel size into a set of layout rectangles and pairs two axis mappers with them,
 * so values in domain units can be converted to pixel positions and back. The constructor and
 * Update(Size) both derive the rectangles through CreateAreas and then give each axis mapper the
 * pixel span of the grid area: left to right for the horizontal axis, top to bottom for the
 * vertical axis. Update(GraphPlaneSetting) changes only the axis settings and keeps the pixel
 * layout. Map and Demap hand each coordinate to its own axis mapper, so the two axes stay
 * independent.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;


namespace Agilent.B1500.Test.Operation.TracerTest {
    /// <summary>
    /// the class mapper from domain coordinate to compute device coordinate
    /// </summary>
    public class GraphMapper {
        /// <summary>
        /// Throws when graphPlane is null; size is used as given, so a zero size yields zero-sized
        /// graph and grid areas.
        /// </summary>
        public GraphMapper(GraphPlaneSetting graphPlane, Size size) {
            if (graphPlane == null) {
                throw new ArgumentNullException();
            }
            CreateAreas(size, out graphArea, out graphClip, out graphGridArea,
                out graphTopArea, out horizontalAxisArea, out verticalAxisArea);

            verticalAxisMapper = new VerticalAxisMapper(graphPlane.Vertical.Setting,
                new RangeI(graphGridArea.Top, graphGridArea.Bottom));
            horizontalAxisMapper = new HorizontalAxisMapper(graphPlane.Horizontal.Setting,
                new RangeI(graphGridArea.Left, graphGridArea.Right));
        }
        public Rectangle GraphArea {
            get { return graphArea; }
        }
        public Rectangle GraphClip {
            get { return graphClip; }
        }
        public Rectangle GraphGridArea {
            get { return graphGridArea; }
        }
        public Rectangle GraphTopArea {
            get { return graphTopArea; }
        }
        public Rectangle HorizontalAxisArea {
            get { return horizontalAxisArea; }
        }
        public Rectangle VerticalAxisArea {
            get { return verticalAxisArea; }
        }
        public AxisMapper HorizontalAxisMapper {
            get { return horizontalAxisMapper; }
        }
        public AxisMapper VerticalAxisMapper {
            get { return verticalAxisMapper; }
        }
        public PointF Map(PointD point) {
            return Map(point.X, point.Y);
        }
        public PointF Map(double x, double y) {
            return new PointF(horizontalAxisMapper.Map(x), verticalAxisMapper.Map(y));
        }
        public PointD Demap(Point point) {
            return new PointD(horizontalAxisMapper.Demap(point.X), verticalAxisMapper.Demap(point.Y));
        }
        /// <summary>
        /// Ratio of the vertical Delta to the horizontal Delta that each axis's ScaleMapper reports
        /// for the two points.
        /// </summary>
        public double TranslateToGradient(PointD a, PointD b) {
            return (verticalAxisMapper.ScaleMapper.Delta(a.Y, b.Y) / horizontalAxisMapper.ScaleMapper.Delta(a.X, b.X));
        }
        public void Update(GraphPlaneSetting graphPlane) {
            verticalAxisMapper.Update(graphPlane.Vertical.Setting);
            horizontalAxisMapper.Update(graphPlane.Horizontal.Setting);
        }
        /// <summary>
        /// Rebuilds all six rectangles for the new size and re-spans both axes; the axis settings
        /// stay as they were.
        /// </summary>
        public void Update(Size size) {
            CreateAreas(size, out graphArea, out graphClip, out graphGridArea,
                out graphTopArea, out horizontalAxisArea, out verticalAxisArea);
            horizontalAxisMapper.Update(new RangeI(graphGridArea.Left, graphGridArea.Right));
            verticalAxisMapper.Update(new RangeI(graphGridArea.Top, graphGridArea.Bottom));
        }

        /// <summary>
        /// Example for 800 x 600: the graph area margins are 80 and 60, giving (80, 60, 640, 480);
        /// the grid inset is 640 * 0.05 = 32 and 480 * 0.075 = 36, giving (112, 96, 576, 408). The
        /// top strip is 800 x 60, the horizontal axis strip starts at y 540 and is 800 x 60, and
        /// the vertical axis strip is 80 wide beside the graph area.
        /// </summary>
        private static void CreateAreas(Size size,
            out Rectangle graphArea, out Rectangle graphClip, out Rectangle graphGridArea,
            out Rectangle graphTopArea, out Rectangle horizontalAxisArea, out Rectangle verticalAxisArea) {
            graphArea = CreateGraphArea(size);
            // The clip is one pixel wider and taller than the graph area, since a GDI+ outline of
            // a rectangle covers its right and bottom edge pixels as well.
            graphClip = new Rectangle(graphArea.Location, new Size(graphArea.Width + 1, graphArea.Height + 1));
            graphGridArea = CreateGraphGridArea(graphArea);
            graphTopArea = new Rectangle(new Point(0, 0), new Size(size.Width, graphArea.Top));
            horizontalAxisArea = new Rectangle(
                new Point(0, graphArea.Bottom), new Size(size.Width, size.Height - graphArea.Bottom));
            verticalAxisArea = new Rectangle(
                new Point(0, graphArea.Top), new Size(graphArea.Left, graphArea.Height));
        }
        /// <summary>
        /// Each margin is truncated to an int and taken off both sides, so the area stays centered;
        /// 10% of 795 is 79.5, truncated to 79, leaving 795 - 158 = 637.
        /// </summary>
        private static Rectangle CreateGraphArea(Size size) {
            int decMarginX = (int)(size.Width * graphAreaMargin);
            int decMarginY = (int)(size.Height * graphAreaMargin);
            return new Rectangle(decMarginX, decMarginY, size.Width - (decMarginX * 2), size.Height - (decMarginY * 2));
        }
        private static Rectangle CreateGraphGridArea(Rectangle graphArea) {
            int decMarginX = (int)(graphArea.Width * graphGridAreaHorizontalMargin);
            int decMarginY = (int)(graphArea.Height * graphGridAreaVerticalMargin);
            return new Rectangle(graphArea.X + decMarginX, graphArea.Y + decMarginY, graphArea.Width - (decMarginX * 2), graphArea.Height - (decMarginY * 2));
        }
        /// <summary>
        /// Per-side fractions: the graph area is inset by 10% of the outer size, and the grid is
        /// inset further by 5% of the graph width and 7.5% of the graph height.
        /// </summary>
        private const double graphAreaMargin = 0.1, graphGridAreaHorizontalMargin = 0.05, graphGridAreaVerticalMargin = 0.075;
        private Rectangle graphArea, graphClip, graphGridArea, graphTopArea, verticalAxisArea, horizontalAxisArea;
        private AxisMapper horizontalAxisMapper, verticalAxisMapper;
    }
}
