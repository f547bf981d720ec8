/*
 * Converts between waveform data and pixel coordinates on a drawing site. The grid area is the
 * site shrunk by 120 pixels on the left and right and 30 on the top and bottom, split into 10 by 8
 * divisions. X values map through the mapper's own time-domain translation, Y values through a
 * translation passed per call. Results are clamped to the Int16 range. Site rebuilds the layout,
 * so every mapping uses the last size given.
 */
using System.Drawing;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public class WaveformScopeMapper {
    private WaveformScopeTranslation domain;
    private Layout layout;

    public WaveformScopeMapper(Size site) {
      // The default domain translation has offset 0 and norm 1E-4, so one division spans 1E-4 time
      // units.
      QualifiedDouble value = new QualifiedDouble(0, int.MaxValue, 1E-6, new ValidValidityQualifier());
      this.domain = new WaveformScopeTranslation(value);
      this.domain.Offset = 0;
      this.domain.Norm = 1E-4;
      this.layout = new Layout(site);
    }

    public Point Division {
      get { return division; }
    }

    public Point Tick {
      get { return tick; }
    }

    public WaveformScopeTranslation Domain {
      get { return this.domain; }
    }

    public PhysicalUnit DomainUnit {
      get { return PhysicalUnit.Time; }
    }

    public Rectangle SiteArea {
      get { return this.layout.Site; }
    }

    public Rectangle GridArea {
      get { return this.layout.Grid; }
    }

    public void Site(Size site) {
      this.layout = new Layout(site);
    }

    // Map the inteval time to MAX value from left to right of the grid area
    public float MapDomain(double x) {
      return MapX(x, this.layout.Grid, this.domain);
    }

    // Map the X value of chart to inteval value, it is reverse of function MapDomain()
    public double MapDomainBackward(float x) {
      return MapXBackward(x, this.layout.Grid, this.domain);
    }

    public PointF Map(PointD point, WaveformScopeTranslation translation) {
      return Map(point.X, point.Y, Typesafe.ThrowForNull(translation));
    }

    public PointF Map(ISample<double, double> point, WaveformScopeTranslation translation) {
      return Map(point.X, point.Y, Typesafe.ThrowForNull(translation));
    }

    private PointF Map(double x, double y, WaveformScopeTranslation translation) {
      Rectangle area = this.layout.Grid;
      return new PointF(MapX(x, area, this.domain), MapY(y, area, translation));
    }

    private static readonly Point division = new Point(10, 8);
    private static readonly Point tick = new Point(5, 4);
    // About pixel, the X axis is from left to right; the Y axix is from bottom to top.
    private static readonly Point gain = new Point(1, -1);
    // The offset by the left & bottom coordinate of grid.
    private static readonly Point offset = new Point(5, 4);

    /// <summary>
    /// The value minus Offset, divided by Norm, gives divisions; adding offset.X=5 puts Offset at
    /// the horizontal middle, and the result is scaled to pixels. Example: grid X 120, width 400,
    /// Offset 0, Norm 1E-4. Time 2E-4 gives 120+(2+5)/10*400=400.
    /// </summary>
    private static float MapX(double domain, Rectangle area, WaveformScopeTranslation translation) {
      Point location = area.Location;
      double x = location.X + (gain.X * ((domain - translation.Offset) / translation.Norm) + offset.X) / division.X * area.Size.Width;
      return ClipToInt16(x);
    }

    /// <summary>
    /// Reverses MapX step by step without clamping, so 400 in the example above maps back to 2E-4.
    /// </summary>
    private static double MapXBackward(float domain, Rectangle area, WaveformScopeTranslation translation) {
      Point location = area.Location;
      double x = (domain - location.X) / area.Size.Width * (float) division.X - offset.X;
      x = x / gain.X * translation.Norm + translation.Offset;
      return x;
    }

    /// <summary>
    /// Gain −1 makes larger values rise on screen, and offset.Y=4 puts the value −Offset at the
    /// vertical middle, since Offset is added here. Example: grid Y 30, height 240, Offset 0, Norm
    /// 1. The value 2 maps to 30+(−2+4)/8*240=90.
    /// </summary>
    private static float MapY(double value, Rectangle area, WaveformScopeTranslation translation) {
      Point location = area.Location;
      double y = location.Y + (gain.Y * ((value + translation.Offset) / translation.Norm) + offset.Y) / division.Y * area.Size.Height;
      return ClipToInt16(y);
    }

    /// <summary>
    /// Keeps results within −32768..32767, so 40000 becomes 32767.
    /// </summary>
    private static float ClipToInt16(double value) {
      return (float) (value < 0
                        ? value < short.MinValue ? short.MinValue : value
                        : value > short.MaxValue ? short.MaxValue : value);
    }

    private struct Layout {
      public readonly Rectangle Site;
      public readonly Rectangle Grid;

      public Layout(Size site) {
        this.Site = new Rectangle(Point.Empty, site);
        this.Grid = LayoutGridArea(site);
      }

      /// <summary>
      /// Inflating by a negative size shrinks each side: an 800x300 site gives a grid at (120,30)
      /// of size 560x240.
      /// </summary>
      private static Rectangle LayoutGridArea(Size site) {
        Rectangle area = new Rectangle(Point.Empty, site);
        area.Inflate(new Size(-120, -30));
        return area;
      }
    }
  }
}
