 /*
  * Tangent line that is always disabled and off, with a new default Line on each read and a
  * TurnOff that does nothing.
  */
 using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class NullGraphTraceTangentLine : GraphLayerData, IGraphTraceTangentLine
	{
		#region Structure
		public event EventHandler LineChanged
		{
			add {}
			remove {}
		}
		
		public Boolean Enabled
		{
			get { return false; }
			set {}
		}
		
		public bool LineOn
		{
			get { return false; }
			set {}
		}
		
		public Line Line
		{
			get { return new Line(); }
		}
		
		public void TurnOff() {}
		#endregion
	}
}
