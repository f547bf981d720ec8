/*
 * Bundles a trace style and a plane style for one graph, and copies them as a pair.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {

    public class GraphStyleSetting : System.ICloneable {

        private GraphTraceStyleSetting trace;

        private GraphPlaneStyleSetting plane;

        public GraphStyleSetting() {
            // A new instance starts with a WorkingTraceStyleSetting as its trace style.
            trace = new WorkingTraceStyleSetting();
            plane = new GraphPlaneStyleSetting();
        }

        /// <summary>
        /// Used only by Clone. It calls Clone on both parts instead of sharing the references, then
        /// casts the results back to their declared types.
        /// </summary>
        private GraphStyleSetting(GraphStyleSetting x) {
            trace = (GraphTraceStyleSetting)x.trace.Clone();
            plane = (GraphPlaneStyleSetting)x.plane.Clone();
        }

        public GraphTraceStyleSetting Trace {
            get { return trace; }
        }

        public GraphPlaneStyleSetting Plane {
            get { return plane; }
        }

        public virtual object Clone() {
            return new GraphStyleSetting(this);
        }
    }
}
