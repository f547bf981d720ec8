/*
 * Exposes one SMU channel's secondary-sweep settings as numeric and polarity proxies, each built
 * from getter, setter, value-list and unit callbacks. It holds the live setting objects (channel
 * function, pulse and common) beside local cache copies. Getters read the caches. Setters write
 * the live object, then copy the written value and related values back into the caches. Update
 * re-reads the channel, swaps the held references and rebuilds every cache. The proxies stay bound
 * to these callbacks, so they see the refreshed data. Units follow the output mode cached at
 * construction or by the last Update.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class SecondarySetupProxy : ParamProxy
    {
        /// <summary>
        /// Source of all settings; Update and the polarity proxies read its Channel again instead
        /// of using the held objects.
        /// </summary>
        private ISmuSecondarySweepSetting secondary;

        /// <summary>
        /// Live channel function object that all channel setters write to; it is held with
        /// AddAutoRef and swapped in Update.
        /// </summary>
        private ISmuSecondarySweepChannelSetting channelSetting;

        /// <summary>
        /// Snapshot of the channel function that the getters read; it only changes through setter
        /// copy-backs or a rebuild in Update.
        /// </summary>
        private SmuSecondarySweepChannelSetting channelCache;

        /// <summary>
        /// Output mode as read at construction or the last Update; no setter here changes it, so
        /// unit strings can lag a mode change until Update runs.
        /// </summary>
        private SmuOutputMode channelOutputModeCache;

        /// <summary>
        /// Live pulse settings, held and swapped the same way as channelSetting.
        /// </summary>
        private ISmuPulseChannelSetting channelPulseSetting;

        /// <summary>
        /// Snapshot of the pulse settings; pulse-base, width and delay getters read it.
        /// </summary>
        private SmuPulseChannelSetting channelPulseCache;

        /// <summary>
        /// Live common settings (step count, hold time) shared by the sweep rather than tied to the
        /// channel.
        /// </summary>
        private ISmuSecondarySweepCommonSetting commonSetting;

        /// <summary>
        /// Snapshot of the common settings read by the step-count and hold-time getters.
        /// </summary>
        private SmuSecondarySweepCommonSetting commonCache;

        /// <summary>
        /// Backing fields for the lazily created proxies below; each is built on first property
        /// access and then reused.
        /// </summary>
        private INumericProxy startProxy;

        private INumericProxy stopProxy;

        private INumericProxy noOfStepsProxy;

        private INumericProxy stepProxy;

        private INumericProxy pulseBaseProxy;

        private INumericProxy pulseWidthProxy;

        private INumericProxy pulseDelayProxy;

        private INumericProxy complianceProxy;

        private INumericProxy pwrCompProxy;

        private INumericProxy outputVCompProxy;

        private INumericProxy holdTimeProxy;

        private IPolarityProxy startPolarityProxy;

        private IPolarityProxy stopPolarityProxy;

        public INumericProxy StartProxy
        {
            get
            {
                if (startProxy != null)
                {
                    return startProxy;
                }
                // The constructor arguments are setter, getter, a string handler (null here), an
                // unused slot, the list of allowed values and the unit; the same shape is used
                // throughout.
                return startProxy = new NumericProxy(SetStartValue, GetStartValue, null, null, GetStartValues, GetStartUnit);
            }
        }

        public INumericProxy StopProxy
        {
            get
            {
                if (stopProxy != null)
                {
                    return stopProxy;
                }
                return stopProxy = new NumericProxy(SetStopValue, GetStopValue, null, null, GetStopValues, GetStopUnit);
            }
        }

        public INumericProxy NoOfStepsProxy
        {
            get
            {
                if (noOfStepsProxy != null)
                {
                    return noOfStepsProxy;
                }
                return noOfStepsProxy = new NumericProxy(SetNoOfStepsValue, GetNoOfStepsValue, null, null, GetNoOfStepsValues, null);
            }
        }

        public INumericProxy StepProxy
        {
            get
            {
                if (stepProxy != null)
                {
                    return stepProxy;
                }
                // Step gets no setter and no value list, so this proxy is read-only; its value is
                // refreshed from the live setting by the start, stop, step-count, pulse-base and
                // compliance setters.
                return stepProxy = new NumericProxy(null, GetStepValue, null, null, null, GetStepUnit);
            }
        }

        public INumericProxy PulseBaseProxy
        {
            get
            {
                if (pulseBaseProxy != null)
                {
                    return pulseBaseProxy;
                }
                return pulseBaseProxy = new NumericProxy(SetPulseBaseValue, GetPulseBaseValue, null, null, GetPulseBaseValues, GetPulseBaseUnit);
            }
        }

        public INumericProxy PulseWidthProxy
        {
            get
            {
                if (pulseWidthProxy != null)
                {
                    return pulseWidthProxy;
                }
                return pulseWidthProxy = new NumericProxy(SetPulseWidthValue, GetPulseWidthValue, null, null, GetPulseWidthValues, GetPulseWidthUnit);
            }
        }

        public INumericProxy PulseDelayProxy
        {
            get
            {
                if (pulseDelayProxy != null)
                {
                    return pulseDelayProxy;
                }
                return pulseDelayProxy = new NumericProxy(SetPulseDelayValue, GetPulseDelayValue, null, null, GetPulseDelayValues, GetPulseDelayUnit);
            }
        }

        public INumericProxy ComplianceProxy
        {
            get
            {
                if (complianceProxy != null)
                {
                    return complianceProxy;
                }
                return complianceProxy = new NumericProxy(SetComplianceValue, GetComplianceValue, null, null, GetComplianceValues, GetComplianceUnit);
            }
        }

        public INumericProxy PwrCompProxy
        {
            get
            {
                if (pwrCompProxy != null)
                {
                    return pwrCompProxy;
                }
                // Unlike the other proxies, this one also takes a string handler that matches
                // typed text against the listed choices.
                return pwrCompProxy = new NumericProxy(SetPwrCompValue, GetPwrCompValue, SetPwrCompScript, null, GetPwrCompValues, GetPwrCompUnit);
            }
        }

        public INumericProxy OutputVCompProxy
        {
            get
            {
                if (outputVCompProxy != null)
                {
                    return outputVCompProxy;
                }
                // Also takes a string handler, since output-voltage comparison is chosen from a
                // list too.
                return outputVCompProxy = new NumericProxy(SetOutputVCompValue, GetOutputVCompValue, SetOutputVCompScript, null, GetOutputVCompValues, GetOutputVCompUnit);
            }
        }

        public INumericProxy HoldTimeProxy
        {
            get
            {
                if (holdTimeProxy != null)
                {
                    return holdTimeProxy;
                }
                return holdTimeProxy = new NumericProxy(SetHoldTimeValue, GetHoldTimeValue, null, null, GetHoldTimeValues, GetHoldTimeUnit);
            }
        }

        public IPolarityProxy StartPolarityProxy
        {
            get
            {
                if (startPolarityProxy != null)
                {
                    return startPolarityProxy;
                }
                // Reads Channel.Function fresh instead of using channelSetting; the as cast yields
                // null when that object does not implement IPolarityFilter.
                return startPolarityProxy = new PolarityProxy(secondary.Channel.Function as IPolarityFilter);
            }
        }

        public IPolarityProxy StopPolarityProxy
        {
            get
            {
                if (stopPolarityProxy != null)
                {
                    return stopPolarityProxy;
                }
                // Wraps the same function object as StartPolarityProxy, but as a separate
                // instance.
                return stopPolarityProxy = new PolarityProxy(secondary.Channel.Function as IPolarityFilter);
            }
        }

        public DataModels.IDescriptor Unit => secondary.Channel.Unit;

        /// <summary>
        /// False when the model reports a null channel.
        /// </summary>
        public bool Enabled => !secondary.Channel.IsNull;

        /// <summary>
        /// PulsedCurrent counts as pulsed as well as current.
        /// </summary>
        public bool IsOutputModePulsed
        {
            // Example: PulsedVoltage returns true directly, PulsedCurrent passes the second test,
            // and Voltage or Current return false.
            get
            {
                if (channelOutputModeCache != SmuOutputMode.PulsedVoltage)
                {
                    return channelOutputModeCache == SmuOutputMode.PulsedCurrent;
                }
                return true;
            }
        }

        /// <summary>
        /// PulsedCurrent counts as current output here, so in that mode start, stop, step and
        /// pulse base are shown in current and compliance in voltage.
        /// </summary>
        public bool IsOutputModeCurrent
        {
            get
            {
                // Example: Current returns true, PulsedCurrent passes the second test, and Voltage
                // or PulsedVoltage return false.
                if (channelOutputModeCache != SmuOutputMode.Current)
                {
                    return channelOutputModeCache == SmuOutputMode.PulsedCurrent;
                }
                return true;
            }
        }

        /// <summary>
        /// True when the cached list of comparison choices has at least one entry; it reads the
        /// cache, so it reflects the last rebuild.
        /// </summary>
        public bool OutputVCompOperable => channelCache.OutputVoltageComparisons.Length > 0;

        /// <summary>
        /// The base constructor receives secondary before the null check below runs.
        /// </summary>
        public SecondarySetupProxy(ISmuSecondarySweepSetting secondary)
            : base(secondary)
        {
            if (secondary == null)
            {
                throw new System.ArgumentNullException();
            }
            this.secondary = secondary;
            ISmuChannelSetting<ISmuSecondarySweepChannelSetting> channel = this.secondary.Channel;
            // Takes a temporary reference on the channel for the duration of the block. The
            // function and pulse objects taken from it get lasting references through AddAutoRef.
            using (new InterOpModels.AutoRef(channel))
            {
                AddAutoRef(channelSetting = channel.Function);
                channelCache = new SmuSecondarySweepChannelSetting(channelSetting);
                channelOutputModeCache = channel.OutputMode;
                AddAutoRef(channelPulseSetting = channel.Pulse);
                channelPulseCache = new SmuPulseChannelSetting(channelPulseSetting);
            }
            AddAutoRef(commonSetting = this.secondary.Common);
            commonCache = new SmuSecondarySweepCommonSetting(commonSetting);
            // Clears the lazy proxy fields so each property builds its proxy on first access.
            startProxy = null;
            stopProxy = null;
            noOfStepsProxy = null;
            stepProxy = null;
            pulseBaseProxy = null;
            pulseWidthProxy = null;
            pulseDelayProxy = null;
            complianceProxy = null;
            pwrCompProxy = null;
            outputVCompProxy = null;
            holdTimeProxy = null;
            startPolarityProxy = null;
            stopPolarityProxy = null;
        }

        /// <summary>
        /// Unlike StartProxy, it returns a new proxy on every call and does not store it; that
        /// proxy shares the same callbacks, so it reads the same caches.
        /// </summary>
        public INumericProxy CreateStartProxy()
        {
            return new NumericProxy(SetStartValue, GetStartValue, null, null, GetStartValues, GetStartUnit);
        }

        public INumericProxy CreateStopProxy()
        {
            return new NumericProxy(SetStopValue, GetStopValue, null, null, GetStopValues, GetStopUnit);
        }

        public INumericProxy CreateNoOfStepsProxy()
        {
            return new NumericProxy(SetNoOfStepsValue, GetNoOfStepsValue, null, null, GetNoOfStepsValues, null);
        }

        public INumericProxy CreateStepProxy()
        {
            return new NumericProxy(null, GetStepValue, null, null, null, GetStepUnit);
        }

        /// <summary>
        /// Re-acquires the live settings and rebuilds the caches, for example after the channel or
        /// its mode changed elsewhere. Existing proxies keep working because they call back into
        /// these fields.
        /// </summary>
        public void Update()
        {
            ISmuChannelSetting<ISmuSecondarySweepChannelSetting> channel = secondary.Channel;
            using (new InterOpModels.AutoRef(channel))
            {
                // The old reference is removed before the field is overwritten; reversing these
                // steps would drop the reference to the new object instead of the old one.
                RemoveAutoRef(channelSetting);
                AddAutoRef(channelSetting = channel.Function);
                channelCache = new SmuSecondarySweepChannelSetting(channelSetting);
                // Refreshing the mode here is the only way the unit getters pick up a new output
                // mode.
                channelOutputModeCache = channel.OutputMode;
                RemoveAutoRef(channelPulseSetting);
                AddAutoRef(channelPulseSetting = channel.Pulse);
                channelPulseCache = new SmuPulseChannelSetting(channelPulseSetting);
            }
            RemoveAutoRef(commonSetting);
            AddAutoRef(commonSetting = secondary.Common);
            commonCache = new SmuSecondarySweepCommonSetting(commonSetting);
        }

        /// <summary>
        /// After the write, reads back start, stop, step, compliance and pulse base and durations
        /// from the live objects, so the caches hold whatever values the model now reports. The
        /// cached list of allowed starts is not refreshed here.
        /// </summary>
        private void SetStartValue(DataModels.IQualifiedDouble value)
        {
            channelSetting.Start = value;
            channelCache.Start = channelSetting.Start;
            channelCache.Stop = channelSetting.Stop;
            channelCache.Step = channelSetting.Step;
            channelCache.Compliance = channelSetting.Compliance;
            channelPulseCache.PulseBase = channelPulseSetting.PulseBase;
            channelPulseCache.Duration = channelPulseSetting.Duration;
            channelPulseCache.Durations = channelPulseSetting.Durations;
        }

        private DataModels.IQualifiedDouble GetStartValue()
        {
            return channelCache.Start;
        }

        private DataModels.IQualifiedDouble[] GetStartValues()
        {
            return channelCache.Starts;
        }

        /// <summary>
        /// Example: Current and PulsedCurrent give the current unit; Voltage and PulsedVoltage give
        /// the voltage unit.
        /// </summary>
        private string GetStartUnit()
        {
            if (!IsOutputModeCurrent)
            {
                return DataModels.PhysicalUnit.Voltage.ToString();
            }
            return DataModels.PhysicalUnit.Current.ToString();
        }

        /// <summary>
        /// Mirrors SetStartValue: it writes stop and then copies back the same group of channel and
        /// pulse values.
        /// </summary>
        private void SetStopValue(DataModels.IQualifiedDouble value)
        {
            channelSetting.Stop = value;
            channelCache.Stop = channelSetting.Stop;
            channelCache.Start = channelSetting.Start;
            channelCache.Step = channelSetting.Step;
            channelCache.Compliance = channelSetting.Compliance;
            channelPulseCache.PulseBase = channelPulseSetting.PulseBase;
            channelPulseCache.Duration = channelPulseSetting.Duration;
            channelPulseCache.Durations = channelPulseSetting.Durations;
        }

        private DataModels.IQualifiedDouble GetStopValue()
        {
            return channelCache.Stop;
        }

        private DataModels.IQualifiedDouble[] GetStopValues()
        {
            return channelCache.Stops;
        }

        private string GetStopUnit()
        {
            if (!IsOutputModeCurrent)
            {
                return DataModels.PhysicalUnit.Voltage.ToString();
            }
            return DataModels.PhysicalUnit.Current.ToString();
        }

        /// <summary>
        /// Writes the step count to the common settings, then reloads the channel step, since the
        /// step proxy has no setter of its own.
        /// </summary>
        private void SetNoOfStepsValue(DataModels.IQualifiedDouble value)
        {
            commonSetting.StepCount = value;
            commonCache.StepCount = commonSetting.StepCount;
            channelCache.Step = channelSetting.Step;
        }

        private DataModels.IQualifiedDouble GetNoOfStepsValue()
        {
            return commonCache.StepCount;
        }

        private DataModels.IQualifiedDouble[] GetNoOfStepsValues()
        {
            return commonCache.StepCounts;
        }

        private DataModels.IQualifiedDouble GetStepValue()
        {
            return channelCache.Step;
        }

        private string GetStepUnit()
        {
            if (!IsOutputModeCurrent)
            {
                return DataModels.PhysicalUnit.Voltage.ToString();
            }
            return DataModels.PhysicalUnit.Current.ToString();
        }

        /// <summary>
        /// Writes pulse base, then refreshes start, stop, step and compliance; pulse width and
        /// delay are left as cached.
        /// </summary>
        private void SetPulseBaseValue(DataModels.IQualifiedDouble value)
        {
            channelPulseSetting.PulseBase = value;
            channelPulseCache.PulseBase = channelPulseSetting.PulseBase;
            channelCache.Start = channelSetting.Start;
            channelCache.Stop = channelSetting.Stop;
            channelCache.Step = channelSetting.Step;
            channelCache.Compliance = channelSetting.Compliance;
        }

        private DataModels.IQualifiedDouble GetPulseBaseValue()
        {
            return channelPulseCache.PulseBase;
        }

        /// <summary>
        /// Unlike the other value lists, it reads the live pulse setting instead of the cache, so
        /// it stays current without an Update.
        /// </summary>
        private DataModels.IQualifiedDouble[] GetPulseBaseValues()
        {
            return channelPulseSetting.PulseBases;
        }

        /// <summary>
        /// Pulse delay is re-read along with width, so the cached delay matches what the live
        /// object reports after the write.
        /// </summary>
        private void SetPulseWidthValue(DataModels.IQualifiedDouble value)
        {
            channelPulseSetting.Duration = value;
            channelPulseCache.Duration = channelPulseSetting.Duration;
            channelPulseCache.PulseDelay = channelPulseSetting.PulseDelay;
        }

        private DataModels.IQualifiedDouble GetPulseWidthValue()
        {
            return channelPulseCache.Duration;
        }

        private DataModels.IQualifiedDouble[] GetPulseWidthValues()
        {
            return channelPulseCache.Durations;
        }

        private string GetPulseWidthUnit()
        {
            return DataModels.PhysicalUnit.Time.ToString();
        }

        /// <summary>
        /// Pulse base follows the same voltage-or-current rule as start, stop and step.
        /// </summary>
        private string GetPulseBaseUnit()
        {
            if (!IsOutputModeCurrent)
            {
                return DataModels.PhysicalUnit.Voltage.ToString();
            }
            return DataModels.PhysicalUnit.Current.ToString();
        }

        private void SetPulseDelayValue(DataModels.IQualifiedDouble value)
        {
            channelPulseSetting.PulseDelay = value;
            channelPulseCache.PulseDelay = channelPulseSetting.PulseDelay;
        }

        private DataModels.IQualifiedDouble GetPulseDelayValue()
        {
            return channelPulseCache.PulseDelay;
        }

        private DataModels.IQualifiedDouble[] GetPulseDelayValues()
        {
            return channelPulseCache.PulseDelays;
        }

        private string GetPulseDelayUnit()
        {
            return DataModels.PhysicalUnit.Time.ToString();
        }

        /// <summary>
        /// Writes compliance, then copies back the same channel and pulse group as the start and
        /// stop setters.
        /// </summary>
        private void SetComplianceValue(DataModels.IQualifiedDouble value)
        {
            channelSetting.Compliance = value;
            channelCache.Compliance = channelSetting.Compliance;
            channelCache.Start = channelSetting.Start;
            channelCache.Stop = channelSetting.Stop;
            channelCache.Step = channelSetting.Step;
            channelPulseCache.PulseBase = channelPulseSetting.PulseBase;
            channelPulseCache.Duration = channelPulseSetting.Duration;
            channelPulseCache.Durations = channelPulseSetting.Durations;
        }

        private DataModels.IQualifiedDouble GetComplianceValue()
        {
            return channelCache.Compliance;
        }

        private DataModels.IQualifiedDouble[] GetComplianceValues()
        {
            return channelCache.Compliances;
        }

        /// <summary>
        /// The compliance unit is the inverse of the output unit. Example: Voltage output gives a
        /// current compliance, while Current or PulsedCurrent output gives a voltage compliance.
        /// </summary>
        private string GetComplianceUnit()
        {
            if (!IsOutputModeCurrent)
            {
                return DataModels.PhysicalUnit.Current.ToString();
            }
            return DataModels.PhysicalUnit.Voltage.ToString();
        }

        /// <summary>
        /// Also reloads compliance after the write, keeping its cached value in line with what the
        /// live setting reports.
        /// </summary>
        private void SetPwrCompValue(DataModels.IQualifiedDouble value)
        {
            channelSetting.PowerCompliance = value;
            channelCache.PowerCompliance = channelSetting.PowerCompliance;
            channelCache.Compliance = channelSetting.Compliance;
        }

        private DataModels.IQualifiedDouble GetPwrCompValue()
        {
            return channelCache.PowerCompliance;
        }

        /// <summary>
        /// Scans the cached choices in order and applies the first one whose ToString text equals
        /// the input exactly. For example, text equal to the third entry's string form selects that
        /// entry. Text matching no entry, or an empty list, throws NotNumericInputException.
        /// </summary>
        private void SetPwrCompScript(string script)
        {
            for (int i = 0; i < channelCache.PowerCompliances.Length; i++)
            {
                DataModels.IQualifiedDouble qualifiedDouble = channelCache.PowerCompliances[i];
                if (script == qualifiedDouble.ToString())
                {
                    SetPwrCompValue(qualifiedDouble);
                    return;
                }
            }
            throw new NotNumericInputException();
        }

        private DataModels.IQualifiedDouble[] GetPwrCompValues()
        {
            return channelCache.PowerCompliances;
        }

        private string GetPwrCompUnit()
        {
            return DataModels.PhysicalUnit.Wattage.ToString();
        }

        /// <summary>
        /// Writes only the comparison value and reads it back; no other cached values are
        /// refreshed.
        /// </summary>
        private void SetOutputVCompValue(DataModels.IQualifiedDouble value)
        {
            channelSetting.OutputVoltageComparison = value;
            channelCache.OutputVoltageComparison = channelSetting.OutputVoltageComparison;
        }

        private DataModels.IQualifiedDouble GetOutputVCompValue()
        {
            return channelCache.OutputVoltageComparison;
        }

        /// <summary>
        /// Same exact-text lookup as SetPwrCompScript, over the output-voltage comparison choices.
        /// </summary>
        private void SetOutputVCompScript(string script)
        {
            for (int i = 0; i < channelCache.OutputVoltageComparisons.Length; i++)
            {
                DataModels.IQualifiedDouble qualifiedDouble = channelCache.OutputVoltageComparisons[i];
                if (script == qualifiedDouble.ToString())
                {
                    SetOutputVCompValue(qualifiedDouble);
                    return;
                }
            }
            throw new NotNumericInputException();
        }

        private DataModels.IQualifiedDouble[] GetOutputVCompValues()
        {
            return channelCache.OutputVoltageComparisons;
        }

        private string GetOutputVCompUnit()
        {
            return DataModels.PhysicalUnit.Voltage.ToString();
        }

        /// <summary>
        /// Hold time lives in the common settings, so only the common cache is refreshed.
        /// </summary>
        private void SetHoldTimeValue(DataModels.IQualifiedDouble value)
        {
            commonSetting.HoldTime = value;
            commonCache.HoldTime = commonSetting.HoldTime;
        }

        private DataModels.IQualifiedDouble GetHoldTimeValue()
        {
            return commonCache.HoldTime;
        }

        private DataModels.IQualifiedDouble[] GetHoldTimeValues()
        {
            return commonCache.HoldTimes;
        }

        private string GetHoldTimeUnit()
        {
            return DataModels.PhysicalUnit.Time.ToString();
        }
    }
}
