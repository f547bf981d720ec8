/*
 * Exposes the primary sweep settings of an SMU tracer test to the GUI as lazily built numeric and
 * descriptor proxies, each wired to private set, get, allowed-values and unit methods of this
 * class. The constructor and Update take the channel function, pulse and common settings from the
 * primary sweep, register each with AddAutoRef and copy each into a cache object. Get methods read
 * only from these caches. Set methods write to the live setting, read the value back into its
 * cache, then re-read dependent values so related proxies show the setting's new state. Changes
 * made to the settings by other code appear only after Update rebuilds the caches.
 */
using Agilent.B1500;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{

    /// <summary>
    /// The primary sweep setting is also handed to ParamProxy, whose AddAutoRef and RemoveAutoRef
    /// calls manage the sub-settings held below.
    /// </summary>
    public class IvTracePrimarySetupProxy : ParamProxy
    {
        /// <summary>
        /// Root setting that every other setting field comes from; kept for Update and for the live
        /// reads done by Unit, Enabled and the polarity proxies.
        /// </summary>
        private ISmuPrimarySweepSetting primary;

        /// <summary>
        /// Live channel function setting that set methods write to, paired with channelCache, the
        /// snapshot that get methods read.
        /// </summary>
        private ISmuPrimarySweepChannelSetting channelSetting;
        private Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.SmuPrimarySweepChannelSetting channelCache;
        /// <summary>
        /// Output mode captured at construction or Update; IsOutputModePulsed, IsOutputModeCurrent
        /// and the unit methods rely on it, so a mode change made elsewhere is not seen until
        /// Update runs.
        /// </summary>
        private SmuOutputMode channelOutputModeCache;

        /// <summary>
        /// Live pulse setting and its cached copy, used the same way as the channel function pair
        /// above.
        /// </summary>
        private ISmuPulseChannelSetting channelPulseSetting;
        private SmuPulseChannelSetting channelPulseCache;

        /// <summary>
        /// Live common setting (mode, step count, interlacing, polarity, hold time) and its cached
        /// copy.
        /// </summary>
        private ISmuPrimarySweepCommonSetting commonSetting;
        private SmuPrimarySweepCommonSetting commonCache;

        public IvTracePrimarySetupProxy(ISmuPrimarySweepSetting primary)
            : base(primary)
        {
            this.primary = primary;

            // The channel is held under AutoRef only while Function, OutputMode and Pulse are
            // read; Common is read from the primary setting outside that scope.
            ISmuChannelSetting<ISmuPrimarySweepChannelSetting> channel = this.primary.Channel;
            using (new AutoRef(channel))
            {
                // The assignment inside the call stores the field and registers it in one step,
                // and the cache is then built from that same object.
                AddAutoRef(channelSetting = channel.Function);
                channelCache = new SmuPrimarySweepChannelSetting(channelSetting);
                channelOutputModeCache = channel.OutputMode;

                AddAutoRef(channelPulseSetting = channel.Pulse);
                channelPulseCache = new SmuPulseChannelSetting(channelPulseSetting);
            }

            AddAutoRef(commonSetting = primary.Common);
            commonCache = new SmuPrimarySweepCommonSetting(commonSetting);

            // Every proxy starts unset; each property below builds its proxy on first read and
            // keeps it for later reads.
            modeProxy = null;
            startProxy = null;
            stopProxy = null;
            noOfStepsProxy = null;
            stepProxy = null;
            interlacingProxy = null;
            pulseBaseProxy = null;
            pulseWidthProxy = null;
            pulseDelayProxy = null;
            complianceProxy = null;
            pwrCompProxy = null;
            outputVCompProxy = null;
            polarityProxy = null;
            holdTimeProxy = null;
        }

        //
        // Read/write proxy
        //
        private IDescriptorProxy modeProxy;
        public IDescriptorProxy ModeProxy
        {
            // The assignment expression both stores and returns the new proxy, so every later read
            // of ModeProxy gets the same instance.
            get { return modeProxy != null ? modeProxy : modeProxy = new DescriptorProxy(SetModeValue, GetModeValue, (DescriptorProxy.SetScriptMethod) null, (DescriptorProxy.GetScriptMethod) null, GetModeValues); }
        }

        private INumericProxy startProxy;
        public INumericProxy StartProxy
        {
            get { return startProxy != null ? startProxy : startProxy = new NumericProxy(SetStartValue, GetStartValue, (NumericProxy.SetScriptMethod) null, (NumericProxy.GetScriptMethod) null, GetStartValues, GetStartUnit); }
        }

        private INumericProxy stopProxy;
        public INumericProxy StopProxy
        {
            get { return stopProxy != null ? stopProxy : stopProxy = new NumericProxy(SetStopValue, GetStopValue, (NumericProxy.SetScriptMethod) null, (NumericProxy.GetScriptMethod) null, GetStopValues, GetStopUnit); }
        }

        private INumericProxy pulseBaseProxy;
        public INumericProxy PulseBaseProxy
        {
            get { return pulseBaseProxy != null ? pulseBaseProxy : pulseBaseProxy = new NumericProxy(SetPulseBaseValue, GetPulseBaseValue, (NumericProxy.SetScriptMethod) null, (NumericProxy.GetScriptMethod) null, GetPulseBaseValues, GetPulseBaseUnit); }
        }

        private INumericProxy pulseWidthProxy;
        public INumericProxy PulseWidthProxy
        {
            get { return pulseWidthProxy != null ? pulseWidthProxy : pulseWidthProxy = new NumericProxy(SetPulseWidthValue, GetPulseWidthValue, (NumericProxy.SetScriptMethod) null, (NumericProxy.GetScriptMethod) null, GetPulseWidthValues, GetPulseWidthUnit); }
        }

        private INumericProxy pulseDelayProxy;
        public INumericProxy PulseDelayProxy
        {
            get { return pulseDelayProxy != null ? pulseDelayProxy : pulseDelayProxy = new NumericProxy(SetPulseDelayValue, GetPulseDelayValue, (NumericProxy.SetScriptMethod) null, (NumericProxy.GetScriptMethod) null, GetPulseDelayValues, GetPulseDelayUnit); }
        }

        private INumericProxy noOfStepsProxy;
        public INumericProxy NoOfStepsProxy
        {
            // No unit method is passed, so the step count is shown without a unit.
            get { return noOfStepsProxy != null ? noOfStepsProxy : noOfStepsProxy = new  NumericProxy(SetNoOfStepsValue, GetNoOfStepsValue, (NumericProxy.SetScriptMethod) null, (NumericProxy.GetScriptMethod) null, GetNoOfStepsValues, (NumericProxy.GettingUnitMethod) null); }
        }

        //
        // Read-Only proxy
        //
        private INumericProxy stepProxy;
        public INumericProxy StepProxy
        {
            // Read-only: there is no set method and no list of allowed values, so Step changes
            // only when other set methods re-read it from the channel setting.
            get { return stepProxy != null ? stepProxy : stepProxy = new NumericProxy((NumericProxy.SetValueMethod) null, GetStepValue, (NumericProxy.SetScriptMethod) null, (NumericProxy.GetScriptMethod) null, (NumericProxy.EnumeratingMethod) null, GetStepUnit); }
        }

        private INumericProxy interlacingProxy;
        public INumericProxy InterlacingProxy
        {
            // Interlacing is a count, so like the step count it has no unit method.
            get { return interlacingProxy != null ? interlacingProxy : interlacingProxy = new  NumericProxy(SetInterlacingValue, GetInterlacingValue, (NumericProxy.SetScriptMethod) null, (NumericProxy.GetScriptMethod) null, GetInterlacingValues, (NumericProxy.GettingUnitMethod) null); }
        }

        private INumericProxy complianceProxy;
        public INumericProxy ComplianceProxy
        {
            get { return complianceProxy != null ? complianceProxy : complianceProxy = new NumericProxy(SetComplianceValue, GetComplianceValue, (NumericProxy.SetScriptMethod) null, (NumericProxy.GetScriptMethod) null, GetComplianceValues, GetComplianceUnit); }
        }

        private INumericProxy pwrCompProxy;
        public INumericProxy PwrCompProxy
        {
            // Only this proxy and OutputVCompProxy get a script set method, which turns typed text
            // into one of the allowed values.
            get { return pwrCompProxy != null ? pwrCompProxy : pwrCompProxy = new NumericProxy(SetPwrCompValue, GetPwrCompValue, SetPwrCompScript, (NumericProxy.GetScriptMethod) null, GetPwrCompValues, GetPwrCompUnit); }
        }

        private INumericProxy outputVCompProxy;
        public INumericProxy OutputVCompProxy
        {
            get { return outputVCompProxy != null ? outputVCompProxy : outputVCompProxy = new NumericProxy(SetOutputVCompValue, GetOutputVCompValue, SetOutputVCompScript, (NumericProxy.GetScriptMethod)null, GetOutputVCompValues, GetOutputVCompUnit); }
        }

        private IDescriptorProxy polarityProxy;
        public IDescriptorProxy PolarityProxy
        {
            get { return polarityProxy != null ? polarityProxy : polarityProxy = new DescriptorProxy(SetPolarityValue, GetPolarityValue, (DescriptorProxy.SetScriptMethod) null, (DescriptorProxy.GetScriptMethod) null, GetPolarityValues); }
        }

        private INumericProxy holdTimeProxy;
        public INumericProxy HoldTimeProxy
        {
            get { return holdTimeProxy != null ? holdTimeProxy : holdTimeProxy = new NumericProxy(SetHoldTimeValue, GetHoldTimeValue, (NumericProxy.SetScriptMethod) null,  (NumericProxy.GetScriptMethod) null, GetHoldTimeValues, GetHoldTimeUnit); }
        }

        //
        // Read/Write proxy (with GuiModels.Applications interface)
        //
        private IPolarityProxy startPolarityProxy;
        public IPolarityProxy StartPolarityProxy
        {
            // Built from the live primary.Channel.Function rather than channelSetting; the as cast
            // yields null when the function does not implement IPolarityFilter.
            get { return startPolarityProxy != null ? startPolarityProxy : startPolarityProxy = new PolarityProxy(primary.Channel.Function as IPolarityFilter); }
        }

        private IPolarityProxy stopPolarityProxy;
        public IPolarityProxy StopPolarityProxy
        {
            // A separate PolarityProxy instance over the same filter as StartPolarityProxy.
            get { return stopPolarityProxy != null ? stopPolarityProxy : stopPolarityProxy = new PolarityProxy(primary.Channel.Function as IPolarityFilter); }
        }

        //
        // Other useful method
        //
        public IDescriptor Unit
        {
            // Read live from the channel; null when the unit object is not an IDescriptor.
            get {return primary.Channel.Unit as IDescriptor;}
        }

        public bool Enabled
        {
            // Read live, unlike the output mode checks below, which use the cached mode.
            get { return !primary.Channel.IsNull; }
        }

        public bool IsOutputModePulsed
        {
            get
            {
                // True for PulsedVoltage or PulsedCurrent as cached at the last construction or
                // Update.
                return (channelOutputModeCache == SmuOutputMode.PulsedVoltage) || (channelOutputModeCache == SmuOutputMode.PulsedCurrent);
            }
        }

        public bool IsOutputModeCurrent
        {
            // Decides the units: start, stop, step and pulse base use current when true, while
            // compliance uses the opposite quantity.
            get { return (this.channelOutputModeCache == SmuOutputMode.Current) || (this.channelOutputModeCache == SmuOutputMode.PulsedCurrent); }
        }

        /// <summary>
        /// True if output voltage comparison is available.
        /// </summary>
        public bool OutputVCompOperable
        {
            // Uses the cached list; when it is empty this is false, and SetOutputVCompScript would
            // reject any text.
            get {return channelCache.OutputVoltageComparisons.Length > 0;}
        }

        /// <summary>
        /// Creates a new mode proxy that is not cached by this instance.
        /// </summary>
        public IDescriptorProxy CreateModeProxy()
        {
            // The new proxy shares the set and get methods, and so the caches, with ModeProxy; a
            // value set through either one is read back by both.
            return new DescriptorProxy(SetModeValue, GetModeValue, null, null, GetModeValues);
        }

        /// <summary>
        /// Creates a new stop proxy that is not cached by this instance.
        /// </summary>
        public INumericProxy CreateStopProxy()
        {
            // Shares SetStopValue and GetStopValue with StopProxy, so both show the same cached
            // stop.
            return new NumericProxy(SetStopValue, GetStopValue, null, null, GetStopValues, GetStopUnit);
        }

        /// <summary>
        /// Creates a new step number proxy that is not cached by this instance.
        /// </summary>
        public INumericProxy CreateNoOfStepsProxy()
        {
            return new NumericProxy(SetNoOfStepsValue, GetNoOfStepsValue, null, null, GetNoOfStepsValues, null);
        }

        /// <summary>
        /// Creates a new compliance proxy that is not cached by this instance.
        /// </summary>
        public INumericProxy CreateComplianceProxy()
        {
            return new NumericProxy(SetComplianceValue, GetComplianceValue, null, null, GetComplianceValues, GetComplianceUnit);
        }

        /// <summary>
        /// Update all caches of Channel and Common settigns from actual settings.
        /// </summary>
        public void Update()
        {
            // Must run after the settings are changed by code outside this class, since every get
            // method reads only the caches.
            ISmuChannelSetting<ISmuPrimarySweepChannelSetting> channel = primary.Channel;
            using (new AutoRef(channel))
            {
                // The old setting is unregistered before the field is overwritten, because
                // afterwards this instance no longer holds the reference needed to remove it.
                RemoveAutoRef(channelSetting);
                AddAutoRef(channelSetting = channel.Function);
                // Replacing the cache objects is enough for existing proxies, since they read
                // through methods of this class rather than holding the caches.
                channelCache = new SmuPrimarySweepChannelSetting(channelSetting);
                channelOutputModeCache = channel.OutputMode;

                RemoveAutoRef(channelPulseSetting);
                AddAutoRef(channelPulseSetting = channel.Pulse);
                channelPulseCache = new SmuPulseChannelSetting(channelPulseSetting);
            }

            RemoveAutoRef(commonSetting);
            AddAutoRef(commonSetting = primary.Common);
            commonCache = new SmuPrimarySweepCommonSetting(commonSetting);
        }

        //
        // Revised write/read methods
        //
        private void SetModeValue(IDescriptor value)
        {
            commonSetting.Mode = value;
            // The value is read back from the setting instead of caching the argument, so the
            // cache holds what the setting returns after the write.
            commonCache.Mode = commonSetting.Mode;

            // For avoiding StopProxy event.
            channelCache.Start = channelSetting.Start;
            channelCache.Stop = channelSetting.Stop;
            channelCache.Step = channelSetting.Step;
            channelCache.Compliance = channelSetting.Compliance;

            // For avoiding PulseBaseProxy event.
            channelPulseCache.PulseBase = channelPulseSetting.PulseBase;
        }

        private IDescriptor GetModeValue()
        {
            // Returns the cached mode, not the live one.
            return commonCache.Mode;
        }

        private IDescriptorSet GetModeValues()
        {
            return commonCache.Modes;
        }

        private void SetStartValue(IQualifiedDouble value)
        {
            // A start change refreshes stop, step, compliance, pulse base, pulse width and the
            // allowed widths in the caches, the widest refresh after SetComplianceValue.
            channelSetting.Start = value;
            channelCache.Start = channelSetting.Start;

            // For avoiding StopProxy event.
            channelCache.Stop = channelSetting.Stop;
            channelCache.Step = channelSetting.Step;
            channelCache.Compliance = channelSetting.Compliance;

            // For avoiding PulseBaseProxy event.
            channelPulseCache.PulseBase = channelPulseSetting.PulseBase;

            // For avoiding PulseWidthProxy, PUlseDelayProxy event.
            channelPulseCache.Duration = channelPulseSetting.Duration;
            // Both the chosen width and the list of allowed widths are re-read, so
            // GetPulseWidthValues offers the list the setting now returns.
            channelPulseCache.Durations = channelPulseSetting.Durations;
        }

        private IQualifiedDouble GetStartValue()
        {
            return channelCache.Start;
        }

        private IQualifiedDouble[] GetStartValues()
        {
            // Allowed starts come from the cache built at construction or Update; this method
            // never refreshes the list.
            return channelCache.Starts;
        }

        private string GetStartUnit()
        {
            // Voltage unless the cached mode forces current; for example PulsedCurrent gives the
            // current unit, PulsedVoltage the voltage unit.
            return !this.IsOutputModeCurrent ? PhysicalUnit.Voltage.ToString() : PhysicalUnit.Current.ToString();
        }

        private void SetStopValue(IQualifiedDouble value)
        {
            channelSetting.Stop = value;
            // Mirrors SetStartValue with the roles of start and stop swapped.
            channelCache.Stop = channelSetting.Stop;

            // For avoiding StartProxy event.
            channelCache.Start = channelSetting.Start;
            channelCache.Step = channelSetting.Step;
            channelCache.Compliance = channelSetting.Compliance;

            // For avoiding PulseBaseProxy event.
            channelPulseCache.PulseBase = channelPulseSetting.PulseBase;

            // For avoiding PulseWidthProxy, PUlseDelayProxy event.
            channelPulseCache.Duration = channelPulseSetting.Duration;
            channelPulseCache.Durations = channelPulseSetting.Durations;
        }

        private IQualifiedDouble GetStopValue()
        {
            return channelCache.Stop;
        }

        private IQualifiedDouble[] GetStopValues()
        {
            return channelCache.Stops;
        }

        private string GetStopUnit()
        {
            // Same rule as GetStartUnit.
            return !this.IsOutputModeCurrent ? PhysicalUnit.Voltage.ToString() : PhysicalUnit.Current.ToString();
        }

        private void SetNoOfStepsValue(IQualifiedDouble value)
        {
            commonSetting.StepCount = value;
            // After the count changes, only Step is re-read from the channel setting; start and
            // stop are left as cached.
            commonCache.StepCount = commonSetting.StepCount;

            // For avoiding StepProxy event.
            channelCache.Step = channelSetting.Step;
        }

        private IQualifiedDouble GetNoOfStepsValue()
        {
            return commonCache.StepCount;
        }

        private IQualifiedDouble[] GetNoOfStepsValues()
        {
            return commonCache.StepCounts;
        }

        private IQualifiedDouble GetStepValue()
        {
            // Step is refreshed by the mode, start, stop, step count, compliance and power
            // compliance set methods, but not by SetPulseBaseValue.
            return channelCache.Step;
        }

        private string GetStepUnit()
        {
            return !this.IsOutputModeCurrent ? PhysicalUnit.Voltage.ToString() : PhysicalUnit.Current.ToString();
        }

        private void SetInterlacingValue(IQualifiedDouble value)
        {
            commonSetting.InterlacingCount = value;
            // Only the interlacing count is refreshed; no other cache is touched.
            commonCache.InterlacingCount = commonSetting.InterlacingCount;
        }

        private IQualifiedDouble GetInterlacingValue()
        {
            return commonCache.InterlacingCount;
        }

        private IQualifiedDouble[] GetInterlacingValues()
        {
            return commonCache.InterlacingCounts;
        }

        private void SetPulseBaseValue(IQualifiedDouble value)
        {
            channelPulseSetting.PulseBase = value;
            // A pulse base change refreshes start, stop and compliance, but leaves step and the
            // pulse timing caches as they were.
            channelPulseCache.PulseBase = channelPulseSetting.PulseBase;

            channelCache.Start = channelSetting.Start;
            channelCache.Stop = channelSetting.Stop;
            channelCache.Compliance = channelSetting.Compliance;
        }

        private IQualifiedDouble GetPulseBaseValue()
        {
            return channelPulseCache.PulseBase;
        }

        private IQualifiedDouble[] GetPulseBaseValues()
        {
            return channelPulseCache.PulseBases;
        }

        private string GetPulseBaseUnit()
        {
            // Same voltage-or-current rule as the start unit.
            return !this.IsOutputModeCurrent ? PhysicalUnit.Voltage.ToString() : PhysicalUnit.Current.ToString();
        }

        private void SetPulseWidthValue(IQualifiedDouble value)
        {
            channelPulseSetting.Duration   = value;
            // A width change refreshes only the pulse delay as well.
            channelPulseCache.Duration = channelPulseSetting.Duration;

            // For avoiding PulseDelayProxy event.
            channelPulseCache.PulseDelay = channelPulseSetting.PulseDelay;
        }

        private IQualifiedDouble GetPulseWidthValue()
        {
            return channelPulseCache.Duration;
        }

        private IQualifiedDouble[] GetPulseWidthValues()
        {
            return channelPulseCache.Durations;
        }

        private string GetPulseWidthUnit()
        {
            // Pulse width and pulse delay are always in time units, whatever the output mode.
            return PhysicalUnit.Time.ToString();
        }

        private void SetPulseDelayValue(IQualifiedDouble value)
        {
            channelPulseSetting.PulseDelay    = value;
            // Only the pulse delay cache is refreshed.
            channelPulseCache.PulseDelay = channelPulseSetting.PulseDelay;
        }

        private IQualifiedDouble GetPulseDelayValue()
        {
            return channelPulseCache.PulseDelay;
        }

        private IQualifiedDouble[] GetPulseDelayValues()
        {
            return channelPulseCache.PulseDelays;
        }

        private string GetPulseDelayUnit()
        {
            return PhysicalUnit.Time.ToString();
        }

        private void SetComplianceValue(IQualifiedDouble value)
        {
            channelSetting.Compliance = value;
            // Compliance changes re-read the same set as SetStartValue: start, stop, step, pulse
            // base, width and allowed widths.
            channelCache.Compliance = channelSetting.Compliance;

            // For avoiding StartProxy, StopProxy, StepProxy event.
            channelCache.Start = channelSetting.Start;
            channelCache.Stop = channelSetting.Stop;
            channelCache.Step = channelSetting.Step;

            // For avoiding PulseBaseProxy event.
            channelPulseCache.PulseBase = channelPulseSetting.PulseBase;

            // For avoiding PulseWidthProxy, PUlseDelayProxy event.
            channelPulseCache.Duration = channelPulseSetting.Duration;
            channelPulseCache.Durations = channelPulseSetting.Durations;
        }

        private IQualifiedDouble GetComplianceValue()
        {
            return channelCache.Compliance;
        }

        private IQualifiedDouble[] GetComplianceValues()
        {
            return channelCache.Compliances;
        }

        private string GetComplianceUnit()
        {
            // Inverted from the other units: a voltage-forcing channel gets a current compliance,
            // and a current-forcing one (Current or PulsedCurrent) a voltage compliance.
            return !this.IsOutputModeCurrent ? PhysicalUnit.Current.ToString() : PhysicalUnit.Voltage.ToString();
        }

        private void SetPwrCompValue(IQualifiedDouble value)
        {
            channelSetting.PowerCompliance = value;
            // Power compliance changes refresh start, stop, step and compliance but none of the
            // pulse caches.
            channelCache.PowerCompliance = channelSetting.PowerCompliance;

            // For avoiding StartProxy, StopProxy, StepProxy, ComplianceProxy event.
            channelCache.Start = channelSetting.Start;
            channelCache.Stop = channelSetting.Stop;
            channelCache.Step = channelSetting.Step;
            channelCache.Compliance = channelSetting.Compliance;
        }

        private IQualifiedDouble GetPwrCompValue()
        {
            return channelCache.PowerCompliance;
        }

        private void SetPwrCompScript(string script)
        {
            // Compares the text with ToString of each allowed value in cache order; the first
            // exact, case-sensitive match is applied through SetPwrCompValue so the same refreshes
            // run. For example, with three allowed values and text equal to the second's string,
            // index 1 is set and the loop stops.
            for (int index = 0; index < channelCache.PowerCompliances.Length; ++index)
            {
                IQualifiedDouble pwrComp = channelCache.PowerCompliances[index];
                if (script == pwrComp.ToString())
                {
                    this.SetPwrCompValue(pwrComp);
                    return;
                }
            }
            // Reached when no entry matches, including when the list is empty; nothing is written
            // to the setting.
            throw new NotNumericInputException();
        }

        private IQualifiedDouble[] GetPwrCompValues()
        {
            return channelCache.PowerCompliances;
        }

        private string GetPwrCompUnit()
        {
            return PhysicalUnit.Wattage.ToString();
        }

        private void SetOutputVCompValue(IQualifiedDouble value)
        {
            channelSetting.OutputVoltageComparison = value;
            // Only this value's cache is refreshed.
            channelCache.OutputVoltageComparison = channelSetting.OutputVoltageComparison;
        }

        private IQualifiedDouble GetOutputVCompValue()
        {
            return channelCache.OutputVoltageComparison;
        }

        private void SetOutputVCompScript(string script)
        {
            // Same lookup as SetPwrCompScript, over the allowed output voltage comparisons; the
            // local pwrComp here holds a comparison value.
            for (int i = 0; i < channelCache.OutputVoltageComparisons.Length; i ++)
            {
                IQualifiedDouble pwrComp = channelCache.OutputVoltageComparisons[i];
                if (script == pwrComp.ToString())
                {
                    SetOutputVCompValue(pwrComp);
                    return;
                }
            }
            throw new NotNumericInputException();
        }

        private IQualifiedDouble[] GetOutputVCompValues()
        {
            return channelCache.OutputVoltageComparisons;
        }

        private string GetOutputVCompUnit()
        {
            return PhysicalUnit.Voltage.ToString();
        }

        private void SetPolarityValue(IDescriptor value)
        {
            // The ON/OFF option is turned into a polarity descriptor before it is written, since
            // the setting stores polarity, not the option.
            commonSetting.Polarity = DualPolarityOption.ToPolarity(value);
            commonCache.Polarity = commonSetting.Polarity;
        }

        private IDescriptor GetPolarityValue()
        {
            // Turns the cached polarity back into the shared On or Off descriptor, so the returned
            // value is always a member of GetPolarityValues.
            return DualPolarityOption.ToOption(commonCache.Polarity);
        }

        private IDescriptorSet GetPolarityValues()
        {
            // One static set shared by every instance of this class.
            return DualPolarityOption.Set;
        }

        private void SetHoldTimeValue(IQualifiedDouble value)
        {
            commonSetting.HoldTime = value;
            commonCache.HoldTime = commonSetting.HoldTime;
        }

        private IQualifiedDouble GetHoldTimeValue()
        {
            // Returns the cached hold time, which only SetHoldTimeValue, the constructor and
            // Update change.
            return commonCache.HoldTime;
        }

        private IQualifiedDouble[] GetHoldTimeValues()
        {
            return commonCache.HoldTimes;
        }

        private string GetHoldTimeUnit()
        {
            return PhysicalUnit.Time.ToString();
        }

        //
        // Others
        //
        /// <summary>
        /// Polarity option utility
        /// </summary>
        private static class DualPolarityOption
        {
            /// <summary>
            /// Option names shown to the user; ToPolarity matches against these.
            /// </summary>
            private const string off = "OFF";
            private const string on = "ON";

            public static readonly Descriptor Off;
            public static readonly Descriptor On;
            public static readonly DescriptorSet Set;

            static DualPolarityOption()
            {
                Set = new DescriptorSet();
                // Set holds exactly Off then On, and they are the same objects as the Off and On
                // fields, so ToOption always returns a member of Set.
                Set.Add(Off = new Descriptor(off));
                Set.Add(On = new Descriptor(on));
            }

            public static Descriptor ToPolarity(IDescriptor value)
            {
                // A null value switches on a null string and so takes the default branch; any name
                // other than "ON", including lowercase "on", also gives Normal.
                switch (value == null ? null : value.Name)
                {
                    case on:
                        // The polarity name is the upper-cased enum name, so Reversed becomes
                        // "REVERSED" and Normal becomes "NORMAL".
                        return new Descriptor(SweepPolarity.Reversed.ToString().ToUpper());
                    default:
                        return new Descriptor(SweepPolarity.Normal.ToString().ToUpper());
                }
            }
            public static Descriptor ToOption(IDescriptor value)
            {
                // Only a name exactly equal to "REVERSED" maps to On; null or any other name maps
                // to Off. Round trip: On gives "REVERSED", which gives On again.
                return value != null && value.Name == SweepPolarity.Reversed.ToString().ToUpper()
                    ? On : Off;
            }
        }
    }
}
