/*
 * Supplies the marker's drawing settings. The diameter is fixed at 10, and every other property is
 * read from the GraphicTraitsController singleton on each access. The class keeps no fields, so
 * Clone just returns a new instance that reads the same shared settings.
 */
using System;
using System.Drawing;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class GraphTraceMarkerStyleSetting : ICloneable
	{
		public GraphTraceMarkerStyleSetting()
		{
		}
		private GraphTraceMarkerStyleSetting(GraphTraceMarkerStyleSetting x)
		{
		}
		public float Diameter
		{
			get { return 10; }
		}
		public Pen Pen
		{
			get { return GraphicTraitsController.Singleton.Marker; }
		}
		public NumberDisplayFormat Format
		{
			get { return GraphicTraitsController.Singleton.MarkerFormat; }
		}
		public Int32 Digits
		{
			get { return GraphicTraitsController.Singleton.MarkerDigits; }
		}
		public TraceDisplayMethod PreviousTraceDisplay
		{
			get { return GraphicTraitsController.Singleton.PreviousTraceDisplay; }
		}
		public virtual object Clone()
		{
			return new GraphTraceMarkerStyleSetting(this);
		}
	}
}
