/*
 * Turns a tool-strip button into the trace-recorder launcher by passing it to the base adaptor and
 * giving it the trace-record image key.
 */
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{

	#region GraphTraceDataRecorderUIAdaptor
	public class GraphTraceDataRecorderUIAdaptor : ToolDialogLauncherUIAdaptor
	{
		public GraphTraceDataRecorderUIAdaptor(ToolStripButton button) : base(button)
		{
			this.button.ImageKey = "TraceRecord";
		}
	}
	#endregion GraphTraceDataRecorderUIAdaptor
}
