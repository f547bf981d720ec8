using System;
using System.Collections.Generic;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
  /// <summary>
  /// Defines the common interface of the direct sampling adaptor for a single SMU.
  /// </summary>
  public class SmuDirectSamplingAdaptor : SingleAutoRefHolder, ISmuDirectSamplingAdaptor
  {

    /// <summary>
    /// Initializes a new instance of the <see cref="SmuDirectSamplingAdaptor"/> class
    /// with the specified channel setting.
    /// </summary>
    /// <param name="channel">
    /// A interface of the channel setting for the primary sweep.
    /// </param>
    /// <exception cref="System.ArgumentNullException">
    /// <para><paramref name="channel"/> is <c>null</c>.</para>
    /// </exception>
    public SmuDirectSamplingAdaptor(
      ISmuChannelSetting<ISmuPrimarySweepChannelSetting> channel)
      : this(channel.VName, channel.IName, channel.DirectSampling) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="SmuDirectSamplingAdaptor"/> class
    /// with the specified channel setting.
    /// </summary>
    /// <param name="channel">
    /// A interface of the channel setting for the secondary sweep.
    /// </param>
    /// <exception cref="System.ArgumentNullException">
    /// <para><paramref name="channel"/> is <c>null</c>.</para>
    /// </exception>
    public SmuDirectSamplingAdaptor(
      ISmuChannelSetting<ISmuSecondarySweepChannelSetting> channel)
      : this(channel.VName, channel.IName, channel.DirectSampling) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="SmuDirectSamplingAdaptor"/> class
    /// with the specified channel setting.
    /// </summary>
    /// <param name="channel">
    /// A interface of the channel setting for the operation.
    /// </param>
    /// <exception cref="System.ArgumentNullException">
    /// <para><paramref name="channel"/> is <c>null</c>.</para>
    /// </exception>
    public SmuDirectSamplingAdaptor(
      ISmuChannelSetting<ISmuBiasChannelSetting> channel)
      : this(channel.VName, channel.IName, channel.DirectSampling) { }

    /// <summary>
    /// Initializes a new instance of the <see cref="SmuDirectSamplingAdaptor"/> class
    /// with the specified names and the direct sampling property.
    /// </summary>
    /// <param name="vName">
    /// A key of the voltage sampling.
    /// </param>
    /// <param name="iName">
    /// A key of the current sampling.
    /// </param>
    /// <param name="sampling">
    /// A interface of the direct sampling property.
    /// </param>
    /// <exception cref="System.ArgumentNullException">
    /// <para><paramref name="vName"/> is <c>null</c>.</para>
    /// <para>-or-</para>
    /// <para><paramref name="iName"/> is <c>null</c>.</para>
    /// <para>-or-</para>
    /// <para><paramref name="sampling"/> is <c>null</c>.</para>
    /// </exception>
    protected SmuDirectSamplingAdaptor(string vName, string iName,
      ISmuDirectSampling sampling)
      : base(sampling)
    {

      // The sampling setting is handed to the base holder as well as kept here, so the adaptor
      // reads and writes the same object the base class holds.
      this.sampling = Typesafe.ThrowForNull(sampling);

      // Both options start unchecked, so a new adaptor returns empty traces and NaN points until
      // ApplyOption turns one on.
      voltage = new KeyValuePair<string, bool>(Typesafe.ThrowForNull(vName), false);
      current = new KeyValuePair<string, bool>(Typesafe.ThrowForNull(iName), false);

      // One mapping per physical unit; these are owned by the adaptor and released in Dispose.
      voltageMapping = new WaveformScopeMappingTraits(PhysicalUnit.Voltage);
      currentMapping = new WaveformScopeMappingTraits(PhysicalUnit.Current);

    }

    /// <summary>
    /// Releases the unmanaged resources used by the current instance of the
    /// <see cref="Agilent.B1500.InterOpModels.SingleAutoRefHolder"/> class, and optionally
    /// releases the managed resources.
    /// </summary>
    /// <param name="disposing">
    /// <c>true</c> to release both managed and unmanaged resources;
    /// <c>false</c> to release only unmanaged resources.
    /// </param>
    protected override void Dispose(bool disposing)
    {

      // The mappings are managed objects, so they are disposed only on the explicit path, never
      // from a finalizer.
      if (disposing)
      {

        currentMapping.Dispose();
        voltageMapping.Dispose();

      }

      // The base class is released last, after the mappings that were built on top of it.
      base.Dispose(disposing);

    }

    KeyValuePair<string, bool> ISmuDirectSamplingAdaptor.Voltage { get { return voltage; } }

    KeyValuePair<string, bool> ISmuDirectSamplingAdaptor.Current { get { return current; } }

    bool ISmuDirectSamplingAdaptor.Sampling { get { return sampling.Enabled; } }

    IWaveformScopeMappingTraits ISmuDirectSamplingAdaptor.VoltageMapping { get { return voltageMapping; } }

    IWaveformScopeMappingTraits ISmuDirectSamplingAdaptor.CurrentMapping { get { return currentMapping; } }

    /// <summary>
    /// An option whose key matches neither name leaves both flags as they are but still recomputes
    /// Enabled below. If the voltage and current names are equal, one option sets both flags.
    /// </summary>
    void ISmuDirectSamplingAdaptor.ApplyOption(KeyValuePair<string, bool> option)
    {

      if (option.Key == voltage.Key) { voltage = option; }

      if (option.Key == current.Key) { current = option; }

      // Sampling stays enabled while either trace is wanted and turns off only when both are
      // unchecked; e.g. voltage true and current false keeps it on.
      sampling.Enabled = voltage.Value || current.Value;

    }

    ITrace<double, double> ISmuDirectSamplingAdaptor.GetVoltageTrace()
    {

      // When the voltage option is off the buffer is not touched, so a stale or absent buffer is
      // never read.
      if (!voltage.Value) { return GetEmptyTrace(); }

      return sampling.Buffer.GetVoltageTrace();

    }

    ITrace<double, double> ISmuDirectSamplingAdaptor.GetCurrentTrace()
    {

      if (!current.Value) { return GetEmptyTrace(); }

      return sampling.Buffer.GetCurrentTrace();

    }

    IQualifiedDouble ISmuDirectSamplingAdaptor.QualifyVoltageAt(double time)
    {

      // An unchecked channel yields a NaN point rather than reading the buffer, so callers always
      // get a value object.
      if (!voltage.Value) { return NaN(); }

      return sampling.Buffer.QualifyVoltageAt(time);

    }

    IQualifiedDouble ISmuDirectSamplingAdaptor.QualifyCurrentAt(double time)
    {

      if (!current.Value) { return NaN(); }

      return sampling.Buffer.QualifyCurrentAt(time);

    }

    private static ITrace<double, double> GetEmptyTrace()
    {

      return Trace<double, double>.Empty;

    }

    private static IQualifiedDouble NaN()
    {

      // NaN is wrapped as a full-scale qualified value so it carries the same type as a real
      // reading.
      return new FullScaleQualifiedDouble(double.NaN);

    }


    private ISmuDirectSampling sampling;
    private KeyValuePair<string, bool> voltage;
    private KeyValuePair<string, bool> current;
    private WaveformScopeMappingTraits voltageMapping;
    private WaveformScopeMappingTraits currentMapping;

  }

  /// <summary>
  /// Defines the common setup proxy of the direct sampling adaptor for a single SMU.
  /// </summary>
  public class SmuDirectSamplingCommonSetupProxy : ParamProxy
  {

    /// <summary>
    /// Initializes a new instance of the <see cref="SmuDirectSamplingCommonSetupProxy"/>
    /// class with the specified common setup.
    /// </summary>
    /// <param name="setting">
    /// A adaptor of the common setup of the ADU operations.
    /// </param>
    /// <exception cref="System.ArgumentNullException">
    /// <para><paramref name="setting"/> is <c>null</c>.</para>
    /// </exception>
    public SmuDirectSamplingCommonSetupProxy(ISmuDirectSamplingCommonSetting setting)
      : base(setting)
    {

      // The setting is also passed to the base proxy; this reference serves the numeric proxies
      // built below.
      this.setting = Typesafe.ThrowForNull(setting);

    }

    public INumericProxy Delay
    {

      get
      {

        // Each proxy is created once on first access and cached, so callers share one instance and
        // its change notifications.
        if (delay != null) { return delay; }

        // The choices list and unit label are read through delegates at each use, so they follow
        // the current setting rather than a snapshot.
        return delay = new NumericProxy(

          value => { setting.Delay = value; },
          () => { return setting.Delay; },
          null, null, () => { return setting.Delays; },
          () => { return "" + PhysicalUnit.Time; }

        );

      }

    }

    public INumericProxy Duration
    {

      get
      {

        if (duration != null) { return duration; }

        return duration = new NumericProxy(

          value =>
          {
            setting.Duration = value;
            // A new duration can change the valid delays, so the delay proxy, if already created,
            // is told its value may have changed.
            INumericProxyManip manip = delay;
            // When the delay proxy has not been created yet there is nobody to notify, and it will
            // read fresh values when first built.
            if (manip != null) { manip.AssertValueChange(); }
          },
          () => { return setting.Duration; },
          null, null, () => { return setting.Durations; },
          () => { return "" + PhysicalUnit.Time; }

        );

      }

    }

    public INumericProxy ArmingEventCount
    {
      get
      {

        if (armingEventCount != null) { return armingEventCount; }

        // Arming counts have no unit delegate, so they are shown as plain numbers.
        return armingEventCount = new NumericProxy(

          value => { setting.ArmingEventCount = value; },
          () => { return setting.ArmingEventCount; },
          null, null, () => { return setting.ArmingEventCounts; }

        );

      }
    }

    public INumericProxy ArmingStepCount
    {

      get
      {

        if (armingStepCount != null) { return armingStepCount; }

        return armingStepCount = new NumericProxy(

          value => { setting.ArmingStepCount = value; },
          () => { return setting.ArmingStepCount; },
          null, null, () => { return setting.ArmingStepCounts; }

        );

      }
    }


    private ISmuDirectSamplingCommonSetting setting;
    private NumericProxy delay;
    private NumericProxy duration;
    private NumericProxy armingEventCount;
    private NumericProxy armingStepCount;

  }

}
