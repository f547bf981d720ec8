 /*
  * Provides an IGraphPlane that does nothing. It holds a fixed plane setting built from two
  * default axis datum definitions plus a default style, drops every event subscription, refuses
  * range changes and ignores zoom.
  */
 using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	using ServiceInterface = Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

	public class NullGraphPlaneSetup : IGraphPlane
	{
		private GraphPlaneSetting plane;
		private GraphPlaneStyleSetting style;
		
		public NullGraphPlaneSetup()
		{
			plane = new GraphPlaneSetting( new AxisDatumDefinition(), new AxisDatumDefinition() );
			style = new GraphPlaneStyleSetting();
		}
		
		#region Structure
		public event GraphPlaneChangedEventHandler SettingChanged
		{
			add {}
			remove {}
		}

		public event EventHandler DefinitionChanged
		{
			add {}
			remove {}
		}

		public event GraphPlaneChangedEventHandler ScaleChanged
		{
			add {}
			remove {}
		}
		
		public GraphPlaneSetting Setting
		{
			get { return plane; }
		}

		public GraphPlaneStyleSetting Style
		{
			get { return style; }
		}
		
		/// <summary>
		/// Always reports false and leaves the setting unchanged, whatever range or notification
		/// flag is passed.
		/// </summary>
		public Boolean SetRange( ServiceInterface.IRange<Double, Double> range, Boolean eventNotification )
		{
			return false;
		}

		public void Zoom( RangeD horizontal, RangeD vertical )
		{}
		#endregion
	}
}
