/*
 * Builds and caches drawing data for a scope's time axis: a rectangle path around the mapper's
 * grid area, the time offset centred below the grid, and the time per division centred above it.
 * The constructor and PreprocessRendering compute the same items, using the Graphics only to
 * measure text. Render just draws the cached items. The hit tests use the cached label rectangles,
 * so mapper changes show only after PreprocessRendering runs again.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Text;

using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class WaveformScopePlaneRenderer
    {
        private GraphicsPath gridFrame;

        private GraphText domainOffset;
        /// <summary>
        /// The measured size is kept so the label's location and size form its hit rectangle.
        /// </summary>
        private SizeF domainOffsetSize;
        
        private GraphText domainNorm;
        private SizeF domainNormSize;

        public WaveformScopePlaneRenderer(WaveformScopeMapper mapper, Graphics graphics)
        {
            mapper.ThrowForNull();
            graphics.ThrowForNull();
            this.gridFrame = ConfineGridFrame(mapper);

            this.domainOffset = TextizeDomainOffset(mapper, graphics, out this.domainOffsetSize);
            this.domainNorm = TextizeDomainNorm(mapper, graphics, out this.domainNormSize);
        }

        public void PreprocessRendering(WaveformScopeMapper mapper, Graphics graphics)
        {
            mapper.ThrowForNull();
            graphics.ThrowForNull();
            this.gridFrame = ConfineGridFrame(mapper);

            this.domainOffset = TextizeDomainOffset(mapper, graphics, out this.domainOffsetSize);
            this.domainNorm = TextizeDomainNorm(mapper, graphics, out this.domainNormSize);
        }

        public void Render(Graphics graphics)
        {
            graphics.ThrowForNull();
            // The grid frame uses the pen from the shared graphic traits.
            graphics.DrawPath(GraphicTraitsController.Singleton.Grid, this.gridFrame);
            this.domainOffset.Render(graphics);
            this.domainNorm.Render(graphics);
        }

        public RectangleF ClipDomainOffset()
        {
            return new RectangleF(this.domainOffset.Location, this.domainOffsetSize);
        }

        public bool DomainOffsetAt(Point point)
        {
            // RectangleF.Contains includes the left and top edges but excludes the right and
            // bottom edges.
            return new RectangleF(this.domainOffset.Location, this.domainOffsetSize).Contains(point);
        }

        public RectangleF ClipDomainNorm()
        {
            return new RectangleF(this.domainNorm.Location, this.domainNormSize);
        }

        public bool DomainNormAt(Point point)
        {
            return new RectangleF(this.domainNorm.Location, this.domainNormSize).Contains(point);
        }

        private static GraphicsPath ConfineGridFrame(WaveformScopeMapper mapper)
        {
            GraphicsPath path = new GraphicsPath();
            path.AddRectangle(mapper.GridArea);
            return path;
        }

        private static GraphText TextizeDomainOffset(WaveformScopeMapper mapper, Graphics graphics, out SizeF size)
        {
            // The label is the offset formatted with a unit prefix, followed by the mapper's
            // domain unit.
            GraphText text = new GraphText((new StringBuilder(UnitPrefixConverter.ConvertToString(new FullScaleQualifiedDouble(mapper.Domain.Offset))).Append(mapper.DomainUnit.ToString())).ToString());
            size = text.MeasureText(graphics);
            // Centred under the grid with half a text height of gap. For example, a grid spanning
            // 40 to 440 with 60×14 text gives x = 240 − 30 = 210 and y = bottom + 7.
            text.Location = new PointF((mapper.GridArea.Left + mapper.GridArea.Right) / 2 - size.Width / 2, mapper.GridArea.Bottom + size.Height / 2);
            return text;
        }

        private static GraphText TextizeDomainNorm(WaveformScopeMapper mapper, Graphics graphics, out SizeF size)
        {
            GraphText text = new GraphText((new StringBuilder(UnitPrefixConverter.ConvertToString(new FullScaleQualifiedDouble(mapper.Domain.Norm))).Append(mapper.DomainUnit.ToString()).Append("/div.")).ToString());
            size = text.MeasureText(graphics);
            // Placed one and a half text heights above the grid top, leaving a half-height gap.
            // For example, top 20 and height 14 give y = −1.
            text.Location = new PointF((mapper.GridArea.Left + mapper.GridArea.Right) / 2 - size.Width / 2, mapper.GridArea.Top - 3 * size.Height / 2);
            return text;
        }
    }
}
