/*
 * Holds the time-axis translation, physical unit and trace pen used to map one waveform onto the
 * scope, and carries them through .NET serialization and cloning. Each instance owns its own Pen.
 * Constructors create or clone it, the Trace property hands out copies and swaps in copies, and
 * Dispose releases it. Serialize writes offset, norm, unit, pen colour and width, and auto-scale,
 * and the serialization constructor reads the same keys back.
 */
using System;
using System.Drawing;
using System.Runtime.Serialization;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// Contains mapping data.
	/// </summary>
	[Serializable]
	public sealed class WaveformScopeMappingTraits : SerializableTraits, IWaveformScopeMappingTraits, ICloneable, IDisposable
	{
		#region fields (5)

		// private (5) 

		private const double offsetRatio = 0.05;

		/// <summary>
		/// Default instance built by the static constructor; its yellow, one-pixel pen is what a
		/// null Trace assignment falls back to.
		/// </summary>
		private static readonly IWaveformScopeMappingTraits fallback;

		private WaveformScopeTranslation translation;

		private PhysicalUnit unit;

		private System.Drawing.Pen trace;

		#endregion fields 

		// constructor (3) 

        #region constructor
		static WaveformScopeMappingTraits()
		{
			fallback = new WaveformScopeMappingTraits();
		}

		/// <summary>
		/// Constructor of this class.
		/// </summary>
		public WaveformScopeMappingTraits() : this(PhysicalUnit.None) { }

		/// <summary>
		/// Constructor of this class.
		/// </summary>
		public WaveformScopeMappingTraits(PhysicalUnit unit)
		{
			translation = new WaveformScopeTranslation(offsetRatio); 
			// Casting to object compares references and skips any == overload on PhysicalUnit, so
			// a null unit becomes PhysicalUnit.None.
			this.unit = (object)unit == null ? PhysicalUnit.None : unit;
			trace = new Pen(Color.Yellow, 1);
		}

		/// <summary>
		/// Constructor of this class.
		/// </summary>
		/// <param name="info">Serializaton info.</param>
		/// <param name="context">Streaming context.</param>
		public WaveformScopeMappingTraits(SerializationInfo info, StreamingContext context) : base(info, context)
		{
			translation = new WaveformScopeTranslation(offsetRatio);
			translation.Offset = ReadDouble(info, "offset");
			translation.Norm = ReadDouble(info, "norm");
			unit = PhysicalUnit.Parse(ReadString(info, "unit"));
			trace = ReadPen(info, "trace");
			// Data written without an "autoScale" entry makes the read throw
			// SerializationException, so such data loads with auto-scaling off instead of failing.
			try { translation.AutoScale = ReadBoolean(info, "autoScale"); }
			catch (SerializationException) { translation.AutoScale = false; }
		}

		/// <summary>
		/// Copy-constructor of this class.
		/// </summary>
		/// <param name="x">Source of Copy.</param>
		public WaveformScopeMappingTraits(WaveformScopeMappingTraits x)
		{
			// The translation and pen are cloned, so disposing the copy leaves the source's pen
			// usable; only the unit reference is shared.
			translation = Typesafe.Clone(x.translation);
			unit = x.unit;
			trace = Typesafe.Clone(x.trace);
		}

		#endregion constructor

		private void Dispose(bool disposing)
		{
			if (disposing)
			{
				trace.Dispose();				
			}
		}

		#region implementations of IWaveformScopeMappingTraits

		/// <summary>
		/// Gets translation.
		/// </summary>
		public WaveformScopeTranslation Translation { get { return translation; } }

		/// <summary>
		/// Gets or sets unit.
		/// </summary>
		public PhysicalUnit Unit
		{
			get { return unit; }
			set { unit = (object)value == null ? PhysicalUnit.None : value; }
		}

		/// <summary>
		/// Gets trace pen.
		/// </summary>
		public Pen Trace
		{
			get { return Typesafe.Clone(trace); }
			// A null value is replaced by a clone of the fallback pen. Any other value is cloned
			// before the stored pen is swapped out and disposed.
			set { Assign(ref trace, value == null ? fallback.Trace : Typesafe.Clone(value)); }
		}

		#endregion implementations

		#region implementation of ICloneable

		public object Clone() { return new WaveformScopeMappingTraits(this); }

		#endregion

		#region implementation of IDisposable

		public void Dispose() { Dispose(true); }

		#endregion

		#region implementiation of SerializableSettings

		protected override void Serialize(SerializationInfo info, StreamingContext context)
		{
			Write(info, "offset", translation.Offset);
			Write(info, "norm", translation.Norm);
			Write(info, "unit", unit.ToString());
			Write(info, "trace", trace);
			Write(info, "autoScale", translation.AutoScale);
		}

		#endregion privides implementiation of the SerializableTraits

		#region helpers

		private void Write(SerializationInfo info, string key, Color value)
		{
			info.AddValue(Qualify(key), value, typeof(Color));
		}

		private Color ReadColor(SerializationInfo info, string key)
		{
			return (Color)info.GetValue(Qualify(key), typeof(Color));
		}

		private void Write(SerializationInfo info, string key, Pen value)
		{
			Write(info, Qualify(key, "Color"), value.Color);
			Write(info, Qualify(key, "Width"), value.Width);
		}

		private Pen ReadPen(SerializationInfo info, string key)
		{
			// Keys are composed exactly as in Write(Pen), which is how the colour and width
			// entries written there are found here; change both sides together.
			return new Pen(ReadColor(info, Qualify(key, "Color")), ReadSingle(info, Qualify(key, "Width")));
		}

		private static void Assign<T>(ref T assignee, T value) where T : IDisposable
		{
			// The new value is stored before the old one is disposed, so the field never refers to
			// a disposed pen.
			IDisposable disposing = assignee;
			assignee = value;
			disposing.Dispose();
		}

		#endregion helpers
	}
}
