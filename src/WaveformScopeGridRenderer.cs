/*
 * Builds and draws an oscilloscope-style graticule. PreprocessRendering turns a mapper's grid area
 * and counts into two cached paths: full grid lines, and short tick marks along the centre axes.
 * Render strokes both with the grid pen. Until PreprocessRendering runs, both paths are empty.
 */
using System.Drawing;
using System.Drawing.Drawing2D;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public class WaveformScopeGridRenderer {
    private GraphicsPath grids;
    private GraphicsPath ticks;
    public WaveformScopeGridRenderer() {
      this.grids = new GraphicsPath();
      this.ticks = new GraphicsPath();
    }

    public void PreprocessRendering(WaveformScopeMapper mapper) {
      Typesafe.ThrowForNull(mapper);
      this.grids = CreateGrids(mapper);
      this.ticks = CreateTicks(mapper);
    }

    public void Render(Graphics graphics) {
      Typesafe.ThrowForNull(graphics);
      // The pen returned by the Grid property is disposed at the end of each Render call.
      using (Pen pen = GraphicTraitsController.Singleton.Grid) {
        graphics.DrawPath(pen, this.ticks);
        graphics.DrawPath(pen, this.grids);
      }
    }

    private static GraphicsPath CreateGrids(WaveformScopeMapper mapper) {
      Rectangle area = mapper.GridArea;
      GraphicsPath path = new GraphicsPath();
      for (int i = 0, n = mapper.Division.X; i <= n; ++i) {
        // Integer arithmetic interpolates from Left to Right and truncates to whole pixels before
        // becoming float. With Left 120, Right 520 and 10 divisions, i=3 gives (1560+840)/10=240.
        // The loop draws n+1 lines, including both edges.
        float x = (area.Right * i + area.Left * (n - i)) / n;
        PointF p0 = new PointF(x, area.Top);
        PointF p1 = new PointF(x, area.Bottom);
        path.StartFigure();
        path.AddLine(p0, p1);
      }
      for (int i = 0, n = mapper.Division.Y; i <= n; ++i) {
        // Rows run from Top at i=0 to Bottom at i=n, with the same integer truncation as the
        // columns.
        float y = (area.Bottom * i + area.Top * (n - i)) / n;
        PointF p0 = new PointF(area.Left, y);
        PointF p1 = new PointF(area.Right, y);
        path.StartFigure();
        path.AddLine(p0, p1);
      }
      return path;
    }

    private static GraphicsPath CreateTicks(WaveformScopeMapper mapper) {
      Rectangle area = mapper.GridArea;
      // w and h are one tick spacing in pixels, using integer division. Each tick mark is one
      // spacing long and centred on the middle axis. Example: width 400 with 10 divisions of 5
      // ticks gives n=50 and w=8.
      float w = area.Size.Width / (mapper.Division.X * mapper.Tick.X);
      float h = area.Size.Height / (mapper.Division.Y * mapper.Tick.Y);
      float cx = (area.Right + area.Left) / 2;
      float cy = (area.Bottom + area.Top) / 2;
      GraphicsPath path = new GraphicsPath();
      for (int i = 0, n = mapper.Division.X * mapper.Tick.X; i <= n; ++i) {
        float x = (area.Right * i + area.Left * (n - i)) / n;
        PointF p0 = new PointF(x, cy - h / 2);
        PointF p1 = new PointF(x, cy + h / 2);
        path.StartFigure();
        path.AddLine(p0, p1);
      }
      for (int i = 0, n = mapper.Division.Y * mapper.Tick.Y; i <= n; ++i) {
        float y = (area.Bottom * i + area.Top * (n - i)) / n;
        PointF p0 = new PointF(cx - w / 2, y);
        PointF p1 = new PointF(cx + w / 2, y);
        path.StartFigure();
        path.AddLine(p0, p1);
      }
      return path;
    }
  }
}
