/*
 * Holds one horizontal and one vertical notch drawer, each built from its axis unit string. Both
 * are fixed at construction and exposed read-only.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphNotchRenderer
    {
        private HorizontalGraphNotch horizontal;
        private VerticalGraphNotch vertical;

        public GraphNotchRenderer(string horizontalUnit, string verticalUnit)
        {
            this.horizontal = new HorizontalGraphNotch(horizontalUnit);
            this.vertical = new VerticalGraphNotch(verticalUnit);
        }

        public HorizontalGraphNotch Horizontal { get { return this.horizontal; } }
        public VerticalGraphNotch Vertical { get { return this.vertical; } }
    }
}
