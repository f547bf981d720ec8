/*
 * Combines two axis definitions into one plane by wrapping each in its own GraphAxisSetting when
 * constructed. The pair cannot be replaced afterwards and is exposed read-only.
 */
using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphPlaneSetting
    {
        private GraphAxisSetting horizontal;
        private GraphAxisSetting vertical;

        public GraphPlaneSetting(AxisDatumDefinition horizontal, AxisDatumDefinition vertical)
        {
            // Both definitions are required, so either being null fails before any axis setting is
            // built.
            if ((horizontal == null) || (vertical == null))
            {
                throw new ArgumentNullException();
            }
            this.horizontal = new GraphAxisSetting(horizontal);
            this.vertical = new GraphAxisSetting(vertical);
        }

        public GraphAxisSetting Horizontal
        {
            get { return this.horizontal; }
        }
        public GraphAxisSetting Vertical
        {
            get { return this.vertical; }
        }
    }
}
