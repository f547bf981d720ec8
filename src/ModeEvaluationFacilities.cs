using System;
using System.Collections.Generic;
using System.Drawing;
using System.Runtime.Serialization;
using Agilent.B1500.DataModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{

  /// <summary>
  /// Defines the traits of the waveform monitor.
  /// </summary>
  [Serializable]
  public sealed class WaveformMonitorTraits : SerializableTraits
  {

    /// <summary>
    /// Initializes a new instance of the <see cref="WaveformMonitorTraits"/> class.
    /// </summary>
    public WaveformMonitorTraits()
    {

      domain = new WaveformMonitorDomainTraits();
      sampling = new WaveformMonitorSamplingTraits();
      mappings = new List<WaveformMonitorMappingTraits>();

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="WaveformMonitorTraits"/> class
    /// with the specified serialization information and streaming context.
    /// </summary>
    /// <param name="info">
    /// A serialization information storing the waveform monitor traits.
    /// </param>
    /// <param name="context">
    /// A structure indicating the src and dst of the serialized information.
    /// </param>
    /// <exception cref="System.NullReferenceException">
    /// <para><paramref name="info"/> is <c>null</c>.</para>
    /// </exception>
    /// <exception cref="System.Runtime.Serialization.SerializationException">
    /// <para>Could not read a value that associated with names in <paramref name="info"/>.</para>
    /// </exception>
    public WaveformMonitorTraits(SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {

      // The three parts are read under fixed names that must match those written in Serialize.
      domain = Read<WaveformMonitorDomainTraits>(info, "domain");
      sampling = Read<WaveformMonitorSamplingTraits>(info, "sampling");
      mappings = Read<List<WaveformMonitorMappingTraits>>(info, "mappings");

    }

    /// <summary>
    /// Provide fast serialization by using the fields of the executing objects.
    /// </summary>
    /// <param name="info">
    /// A encapsulated information that has to be serialized.
    /// </param>
    /// <param name="context">
    /// A structure indicating the src and dst of the serialized information.
    /// </param>
    /// <exception cref="System.NullReferenceException">
    /// <para><paramref name="info"/> is <c>null</c>.</para>
    /// </exception>
    protected override void Serialize(SerializationInfo info, StreamingContext context)
    {

      Write(info, "domain", domain);
      Write(info, "sampling", sampling);
      Write(info, "mappings", mappings);

    }

    public WaveformMonitorDomainTraits Domain { get { return domain; } }

    public WaveformMonitorSamplingTraits Sampling { get { return sampling; } }

    public List<WaveformMonitorMappingTraits> Mappings { get { return mappings; } }

    private WaveformMonitorDomainTraits domain;
    private WaveformMonitorSamplingTraits sampling;
    private List<WaveformMonitorMappingTraits> mappings;

  }

  /// <summary>
  /// Defines the domain traits of the waveform monitor.
  /// </summary>
  [Serializable]
  public sealed class WaveformMonitorDomainTraits : SerializableTraits
  {

    /// <summary>
    /// Initializes a new instance of the <see cref="WaveformMonitorDomainTraits"/> class.
    /// </summary>
    public WaveformMonitorDomainTraits()
    {

      marker = 0;
      offset = 0;
      norm = 0;
      autoTimeScale = false;
      timeScalingOption = ScalingOption.AboutCenter;
      dataScalingOption = ScalingOption.AboutCenter;

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="WaveformMonitorDomainTraits"/> class
    /// with the specified serialization information and streaming context.
    /// </summary>
    /// <param name="info">
    /// A serialization information storing the waveform monitor domain traits.
    /// </param>
    /// <param name="context">
    /// A structure indicating the src and dst of the serialized information.
    /// </param>
    /// <exception cref="System.NullReferenceException">
    /// <para><paramref name="info"/> is <c>null</c>.</para>
    /// </exception>
    /// <exception cref="System.Runtime.Serialization.SerializationException">
    /// <para>Could not read a value that associated with names in <paramref name="info"/>.</para>
    /// </exception>
    public WaveformMonitorDomainTraits(SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {

      // Marker, offset and norm have no fallback, so a setup missing any of them fails with
      // SerializationException.
      marker = ReadDouble(info, "marker");
      offset = ReadDouble(info, "offset");
      norm   = ReadDouble(info, "norm");

      // A setup that lacks this entry still loads, with auto time scaling off, instead of failing
      // the whole read.
      try
      {

        autoTimeScale = ReadBoolean(info, "autoTimeScale");

      }
      catch (SerializationException)
      {

        autoTimeScale = false;

      }

      try
      {

        // The option is stored as its integer value; renumbering ScalingOption would change what
        // saved setups mean.
        timeScalingOption = (ScalingOption)ReadInt32(info, "timeScalingOption");

      }
      catch (SerializationException)
      {

        // A missing entry falls back to the same default as the parameterless constructor.
        timeScalingOption = ScalingOption.AboutCenter;

      }

      try
      {

        dataScalingOption = (ScalingOption)ReadInt32(info, "dataScalingOption");

      }
      catch (SerializationException)
      {

        dataScalingOption = ScalingOption.AboutCenter;

      }

    }

    /// <summary>
    /// Provide fast serialization by using the fields of the executing objects.
    /// </summary>
    /// <param name="info">
    /// A encapsulated information that has to be serialized.
    /// </param>
    /// <param name="context">
    /// A structure indicating the src and dst of the serialized information.
    /// </param>
    /// <exception cref="System.NullReferenceException">
    /// <para><paramref name="info"/> is <c>null</c>.</para>
    /// </exception>
    protected override void Serialize(SerializationInfo info, StreamingContext context)
    {

      Write(info, "marker", marker);
      Write(info, "offset", offset);
      Write(info, "norm",   norm);
      Write(info, "autoTimeScale", autoTimeScale);
      Write(info, "timeScalingOption", (int)timeScalingOption);
      Write(info, "dataScalingOption", (int)dataScalingOption);

    }

    public double Marker
    {

      get { return marker; }

      set { marker = value; }

    }

    public double Offset
    {

      get { return offset; }

      set { offset = value; }

    }

    public double Norm
    {

      get { return norm; }

      set { norm = value; }

    }

    public bool AutoTimeScale
    {

      get { return autoTimeScale; }

      set { autoTimeScale = value; }

    }

    public ScalingOption TimeScalingOption
    {

      get { return timeScalingOption; }

      set { timeScalingOption = value; }

    }

    public ScalingOption DataScalingOption
    {

      get { return dataScalingOption; }

      set { dataScalingOption = value; }

    }

    private double marker;
    private double offset;
    private double norm;
    private bool autoTimeScale;
    private ScalingOption timeScalingOption;
    private ScalingOption dataScalingOption;

  }

  /// <summary>
  /// Defines the waveform sampling traits of the waveform monitor.
  /// </summary>
  [Serializable]
  public sealed class WaveformMonitorSamplingTraits : SerializableTraits
  {

    /// <summary>
    /// Initializes a new instance of the <see cref="WaveformMonitorSamplingTraits"/> class.
    /// </summary>
    public WaveformMonitorSamplingTraits()
    {

      duration = 0;
      delay = 0;
      primary = 0;
      secondary = 0;
      autoTiming = false;

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="WaveformMonitorSamplingTraits"/> class
    /// with the specified serialization information and streaming context.
    /// </summary>
    /// <param name="info">
    /// A serialization information storing the waveform monitor sampling traits.
    /// </param>
    /// <param name="context">
    /// A structure indicating the src and dst of the serialized information.
    /// </param>
    /// <exception cref="System.NullReferenceException">
    /// <para><paramref name="info"/> is <c>null</c>.</para>
    /// </exception>
    /// <exception cref="System.Runtime.Serialization.SerializationException">
    /// <para>Could not read a value that associated with names in <paramref name="info"/>.</para>
    /// </exception>
    public WaveformMonitorSamplingTraits(SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {

      // Duration, delay, primary and secondary are required; only autoTiming may be absent and
      // then defaults to false.
      duration  = ReadDouble(info, "duration");
      delay     = ReadDouble(info, "delay");
      primary   = ReadInt32(info, "primary");
      secondary = ReadInt32(info, "secondary");

      try
      {

        autoTiming = ReadBoolean(info, "autoTiming");

      }
      catch (SerializationException)
      {

        autoTiming = false;

      }

    }

    /// <summary>
    /// Provide fast serialization by using the fields of the executing objects.
    /// </summary>
    /// <param name="info">
    /// A encapsulated information that has to be serialized.
    /// </param>
    /// <param name="context">
    /// A structure indicating the src and dst of the serialized information.
    /// </param>
    /// <exception cref="System.NullReferenceException">
    /// <para><paramref name="info"/> is <c>null</c>.</para>
    /// </exception>
    protected override void Serialize(SerializationInfo info, StreamingContext context)
    {

      Write(info, "duration", duration);
      Write(info, "delay",    delay);
      Write(info, "primary",  primary);
      Write(info, "secondary", secondary);
      Write(info, "autoTiming", autoTiming);

    }

    public double Duration
    {

      get { return duration; }

      set { duration = value; }

    }

    public double Delay
    {

      get { return delay; }

      set { delay = value; }

    }

    public int Primary
    {

      get { return primary; }

      set { primary = value; }

    }

    public int Secondary
    {

      get { return secondary; }

      set { secondary = value; }

    }

    public bool AutoTiming
    {

      get { return autoTiming; }

      set { autoTiming = value; }

    }

    private double duration;
    private double delay;
    private int primary;
    private int secondary;
    private bool autoTiming;

  }

  [Serializable]
  public sealed class WaveformMonitorMappingTraits : SerializableTraits
  {

    /// <summary>
    /// Initializes a new instance of the <see cref="WaveformMonitorMappingTraits"/>
    /// class.
    /// </summary>
    public WaveformMonitorMappingTraits()
    {

      // The key starts empty and the Key setter turns null into empty, so Key never returns null.
      key = string.Empty;
      offset = 0;
      norm = 0;
      // The pen starts null, and Serialize writes the pen's color and width, so a pen has to be
      // set before these traits are saved.
      pen = null;
      autoScale = false;

    }

    /// <summary>
    /// Initializes a new instance of the <see cref="WaveformMonitorMappingTraits"/>
    /// class with the specified serialization information and streaming context.
    /// </summary>
    /// <param name="info">
    /// A serialization information storing the waveform monitor mapping traits.
    /// </param>
    /// <param name="context">
    /// A structure indicating the src and dst of the serialized information.
    /// </param>
    /// <exception cref="System.NullReferenceException">
    /// <para><paramref name="info"/> is <c>null</c>.</para>
    /// </exception>
    /// <exception cref="System.Runtime.Serialization.SerializationException">
    /// <para>Could not read a value that associated with names in <paramref name="info"/>.</para>
    /// </exception>
    public WaveformMonitorMappingTraits(SerializationInfo info,
      StreamingContext context)
      : base(info, context)
    {

      // Key, offset, norm and pen must be present; only autoScale may be absent and defaults to
      // false.
      key = ReadString(info, "key");
      offset = ReadDouble(info, "offset");
      norm = ReadDouble(info, "norm");
      // The pen is rebuilt from two separate entries, its color and its width, because it is
      // stored as those two values.
      pen = ReadPen(info, "pen");

      try
      {

        autoScale = ReadBoolean(info, "autoScale");

      }
      catch (SerializationException)
      {

        autoScale = false;

      }

    }

    /// <summary>
    /// Provide fast serialization by using the fields of the executing objects.
    /// </summary>
    /// <param name="info">
    /// A encapsulated information that has to be serialized.
    /// </param>
    /// <param name="context">
    /// A structure indicating the src and dst of the serialized information.
    /// </param>
    /// <exception cref="System.NullReferenceException">
    /// <para><paramref name="info"/> is <c>null</c>.</para>
    /// </exception>
    protected override void Serialize(SerializationInfo info, StreamingContext context)
    {

      Write(info, "key", key);
      Write(info, "offset", offset);
      Write(info, "norm", norm);
      Write(info, "pen", pen);
      Write(info, "autoScale", autoScale);

    }

    public string Key
    {

      get { return key; }

      set { key = (value == null) ? string.Empty : value; }

    }

    public double Offset
    {

      get { return offset; }

      set { offset = value; }

    }

    public double Norm
    {

      get { return norm; }

      set { norm = value; }

    }

    public Pen Pen
    {

      get { return pen; }

      set { pen = value; }

    }

    public bool AutoScale
    {

      get { return autoScale; }

      set { autoScale = value; }

    }

    /// <summary>
    /// Reads the two entries written by the Pen overload of Write and builds a new pen from them,
    /// so the stored and loaded pens are separate objects.
    /// </summary>
    private Pen ReadPen(SerializationInfo info, string key)
    {

      return new Pen(Read<Color>(info, Qualify(key, "Color")), ReadSingle(info, Qualify(key, "Width")));

    }

    /// <summary>
    /// A pen is stored as two entries named from the key plus "Color" and "Width"; ReadPen must use
    /// the same names.
    /// </summary>
    private void Write(SerializationInfo info, string key, Pen value)
    {

      Write(info, Qualify(key, "Color"), value.Color);
      Write(info, Qualify(key, "Width"), value.Width);

    }

    private string key;
    private double offset;
    private double norm;
    private Pen pen;
    private bool autoScale;

  }

  public struct WaveformSamplingDuration
  {

    public WaveformSamplingDuration(double start, double stop, double interval)
    {

      // The ends are put in order, so Start is never greater than Stop; e.g. (5, 1, 0.5) gives
      // Start 1 and Stop 5.
      Start = Math.Min(start, stop);
      Stop = Math.Max(start, stop);

      // A zero or negative interval becomes the whole span, one step from Start to Stop; e.g. (1,
      // 5, 0) gives Interval 4, and equal ends give 0.
      Interval = (interval <= 0) ? (Stop - Start) : interval;

    }

    public readonly double Start;

    public readonly double Stop;

    public readonly double Interval;

  }

}
