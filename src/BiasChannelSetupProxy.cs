/*
 * Presents a bias channel's settings as proxy objects: pulse base, pulse width, pulse delay,
 * source, compliance, output voltage comparison and polarity limitation. Reads and writes go
 * through a replaceable IBiasChannel. Each numeric proxy is built lazily from delegates to this
 * class's private accessors, and those accessors look up the current channel on every call, so the
 * proxies keep working when Update or UpdateNullify swaps the channel. The polarity proxy holds
 * its own channel reference and is re-pointed on each swap. BiasChannel wraps a live setting and
 * keeps cached copies that its setters refresh after each write, while NullBiasChannel answers
 * with empty values and ignores writes.
 */
#region Using Directives

using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using ConfigSmuOutputMode = Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.SmuOutputMode;
using ConfigLimitationByPolarity = Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.LimitationByPolarity;
using Agilent.B1500.GuiModels.Composition;

#endregion

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Starts on a NullBiasChannel unless it is given a setting. The channel field is the only
    /// state the numeric proxies depend on, and Dispose releases whichever channel is held at that
    /// moment.
    /// </summary>
    public class BiasChannelSetupProxy : IBiasChannelSetupProxy, IDisposable
    {
        #region Constructors and Disposing


        /// <summary>
        /// Starts with the empty channel, so every getter returns an empty value, every list is
        /// empty and every write is dropped until Update supplies a setting.
        /// </summary>
        public BiasChannelSetupProxy()
            : this(new NullBiasChannel())
        {

        } // public BiasChannelSetupProxy()


        /// <summary>
        /// Wraps the given setting in a BiasChannel, which fetches its function and pulse parts and
        /// builds caches from them at construction.
        /// </summary>
        public BiasChannelSetupProxy(ISmuChannelSetting<ISmuBiasChannelSetting> setting)
            : this(new BiasChannel(setting))
        {

        } // public BiasChannelSetupProxy(ISmuChannelSetting<ISmuBiasChannelSetting> setting)

        /// <summary>
        /// Both public constructors end here. All proxy fields start null so each property builds
        /// its proxy on first read.
        /// </summary>
        private BiasChannelSetupProxy(IBiasChannel channel)
        {
            this.channel = channel;
            pulseBaseProxy = null;
            pulseWidthProxy = null;
            pulseDelayProxy = null;
            sourceProxy = null;
            complianceProxy = null;
            outputVCompProxy = null;
            sourcePolarityProxy = null;
        } // private BiasChannelSetupProxy(IBiasChannel channel)

        /// <summary>
        /// Disposes only the channel held at the time of the call; proxies already handed out are
        /// not touched here.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                channel.Dispose();
            }
        }

        #endregion Constructors and Disposing

        #region Public Properties

        /// <summary>
        /// Built on first read and then returned every time, so all callers share one instance. Its
        /// delegates resolve the channel field per call, so the instance stays valid across Update
        /// and UpdateNullify.
        /// </summary>
        public INumericProxy PulseBaseProxy
        {
            get
            {
                if (pulseBaseProxy != null)
                    return pulseBaseProxy;

                // The third and fourth NumericProxy constructor slots are left null here; among
                // the cached proxies, only OutputVCompProxy fills the third.
                return pulseBaseProxy = new NumericProxy(SetPulseBaseValue, GetPulseBaseValue, null, null, GetPulseBaseValues, GetPulseBaseUnit);
            }
        } // public INumericProxy PulseBaseProxy

        public INumericProxy PulseWidthProxy
        {
            get
            {
                if (pulseWidthProxy != null)
                    return pulseWidthProxy;

                return pulseWidthProxy = new NumericProxy(SetPulseWidthValue, GetPulseWidthValue, null, null, GetPulseWidthValues, GetPulseWidthUnit);
            }
        } // public INumericProxy PulseWidthProxy

        public INumericProxy PulseDelayProxy
        {
            get
            {
                if (pulseDelayProxy != null)
                    return pulseDelayProxy;

                return pulseDelayProxy = new NumericProxy(SetPulseDelayValue, GetPulseDelayValue, null, null, GetPulseDelayValues, GetPulseDelayUnit);
            }
        } // public INumericProxy PulseDelayProxy

        public INumericProxy SourceProxy
        {
            get
            {
                if (sourceProxy != null)
                    return sourceProxy;

                return sourceProxy = new NumericProxy(SetSourceValue, GetSourceValue, null, null, GetSourceValues, GetSourceUnit);
            }
        } // public INumericProxy SourceProxy

        public INumericProxy ComplianceProxy
        {
            get
            {
                if (complianceProxy != null)
                    return complianceProxy;

                return complianceProxy = new NumericProxy(SetComplianceValue, GetComplianceValue, null, null, GetComplianceValues, GetComplianceUnit);
            }
        } // public INumericProxy ComplianceProxy

        public INumericProxy OutputVCompProxy
        {
            get
            {
                if (outputVCompProxy != null)
                    return outputVCompProxy;

                // Unlike the other proxies, this one passes SetOutputVCompScript in the third
                // slot, so text is matched against the allowed comparison values.
                return outputVCompProxy = new NumericProxy(SetOutputVCompValue, GetOutputVCompValue, SetOutputVCompScript, null, GetOutputVCompValues, GetOutputVCompUnit);
            }
        } // public INumericProxy OutputVCompProxy

        /// <summary>
        /// Built on first read around the channel current at that time. Unlike the numeric proxies
        /// it keeps its own channel reference, which is why Update and UpdateNullify call its
        /// Update.
        /// </summary>
        public IPolarityProxy SourcePolarityProxy
        {
            get
            {
                if (sourcePolarityProxy != null)
                    return sourcePolarityProxy;

                return sourcePolarityProxy = new BiasChannelPolarityProxy(channel);
            }
        } // public IPolarityProxy SourcePolarityProxy

        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Passed through from the channel; the empty channel returns a new Descriptor on each
        /// read.
        /// </summary>
        public IDescriptor Unit
        {
            get { return channel.Unit; }
        } // public IDescriptor Unit

        public bool IsOutputModePulsed
        {
            get { return channel.IsOutputModePulsed; }
        } // public bool IsOutputModePulsed

        public bool IsOutputModeCurrent
        {
            get { return channel.IsOutputModeCurrent; }
        }

        /// <summary>
        /// False on the empty channel, whose list is always empty, and for a BiasChannel whose
        /// setting offers no comparison values.
        /// </summary>
        public bool OutputVCompOperable
        {
            get { return channel.OutputVComps.Length > 0; }
        } // public bool OutputVCompOperable

        /// <summary>
        /// Runs Dispose(true) and then tells the garbage collector that no finalizer run is needed
        /// for this object.
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Returns a new, uncached proxy on every call, wired to the same delegates as SourceProxy,
        /// so all of them read and write the same channel value.
        /// </summary>
        public INumericProxy CreateSourceProxy()
        {
            return new NumericProxy(SetSourceValue, GetSourceValue, null, null, GetSourceValues, GetSourceUnit);
        } // public INumericProxy CreateSourceProxy()

        /// <summary>
        /// Same as CreateSourceProxy but for compliance: a fresh proxy per call, sharing the
        /// channel with ComplianceProxy.
        /// </summary>
        public INumericProxy CreateComplianceProxy()
        {
            return new NumericProxy(SetComplianceValue, GetComplianceValue, null, null, GetComplianceValues, GetComplianceUnit);
        } // public INumericProxy CreateComplianceProxy()

        /// <summary>
        /// Replaces the channel with a fresh BiasChannel on the new setting. Numeric proxies need
        /// no rebuild because they look up the channel field on each call.
        /// </summary>
        public void Update(ISmuChannelSetting<ISmuBiasChannelSetting> setting)
        {
            #region Validation
            // Checked before anything is built, so a null setting fails here and leaves the
            // current channel in place.
            if (setting == null)
                throw new ArgumentNullException();
            #endregion Validation

            channel = new BiasChannel(setting);

            // Only needed if the polarity proxy was already built; otherwise it picks up the new
            // channel when first read.
            if (sourcePolarityProxy != null)
                sourcePolarityProxy.Update(channel);
        } // public void Update(ISmuChannelSetting<ISmuBiasChannelSetting> setting)

        /// <summary>
        /// Back to the empty channel. The polarity proxy, if it was built, is re-pointed to the
        /// empty channel too.
        /// </summary>
        public void UpdateNullify()
        {
            channel = new NullBiasChannel();

            if (sourcePolarityProxy != null)
                sourcePolarityProxy.Update(channel);
        } // public void UpdateNullify()

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The private accessors below are the delegates passed to each NumericProxy. Each reads
        /// the channel field at call time, not the channel present when the proxy was built.
        /// </summary>
        private void SetPulseBaseValue(IQualifiedDouble value)
        {
            channel.PulseBase = value;
        }

        private IQualifiedDouble GetPulseBaseValue()
        {
            return channel.PulseBase;
        }

        private IQualifiedDouble[] GetPulseBaseValues()
        {
            return channel.PulseBases;
        }

        private string GetPulseBaseUnit()
        {
            return channel.PulseBaseUnit;
        }

        private void SetPulseWidthValue(IQualifiedDouble value)
        {
            channel.PulseWidth = value;
        }

        private IQualifiedDouble GetPulseWidthValue()
        {
            return channel.PulseWidth;
        }

        private IQualifiedDouble[] GetPulseWidthValues()
        {
            return channel.PulseWidths;
        }

        private string GetPulseWidthUnit()
        {
            return channel.PulseWidthUnit;
        }

        private void SetPulseDelayValue(IQualifiedDouble value)
        {
            channel.PulseDelay = value;
        }

        private IQualifiedDouble GetPulseDelayValue()
        {
            return channel.PulseDelay;
        }

        private IQualifiedDouble[] GetPulseDelayValues()
        {
            return channel.PulseDelays;
        }

        private string GetPulseDelayUnit()
        {
            return channel.PulseDelayUnit;
        }

        private void SetSourceValue(IQualifiedDouble value)
        {
            channel.Source = value;
        }

        private IQualifiedDouble GetSourceValue()
        {
            return channel.Source;
        }

        private IQualifiedDouble[] GetSourceValues()
        {
            return channel.Sources;
        }

        private string GetSourceUnit()
        {
            return channel.SourceUnit;
        }

        private void SetComplianceValue(IQualifiedDouble value)
        {
            channel.Compliance = value;
        }

        private IQualifiedDouble GetComplianceValue()
        {
            return channel.Compliance;
        }

        private IQualifiedDouble[] GetComplianceValues()
        {
            return channel.Compliances;
        }

        private string GetComplianceUnit()
        {
            return channel.ComplianceUnit;
        }

        private void SetOutputVCompValue(IQualifiedDouble value)
        {
            channel.OutputVComp = value;
        } // private void SetOutputVCompValue(IQualifiedDouble value)

        private IQualifiedDouble GetOutputVCompValue()
        {
            return channel.OutputVComp;
        } // private IQualifiedDouble GetOutputVCompValue()

        /// <summary>
        /// Handles text input for the comparison value. It walks the allowed values in order and
        /// sets the first one whose ToString text equals the script exactly, case and format
        /// included. Example: if the third entry prints as the given text, that entry is stored.
        /// Text that matches nothing throws NotNumericInputException, and so does any text while
        /// the list is empty, as on the null channel.
        /// </summary>
        private void SetOutputVCompScript(string script)
        {
            foreach (IQualifiedDouble value in channel.OutputVComps)
            {
                if (script == value.ToString())
                {
                    SetOutputVCompValue(value);
                    return;
                }
            }
            throw new NotNumericInputException();
        } // private void SetOutputVCompScript(string script)

        private IQualifiedDouble[] GetOutputVCompValues()
        {
            return channel.OutputVComps;
        } // private IQualifiedDouble[] GetOutputVCompValues()

        private string GetOutputVCompUnit()
        {
            return channel.OutputVCompUnit;
        } // private string GetOutputVCompUnit()

        #endregion Private Methods

        #region Private Data Members
        /// <summary>
        /// Replaced by Update and UpdateNullify; set by every constructor path.
        /// </summary>
        private IBiasChannel channel;

        /// <summary>
        /// Cached proxies, each null until its property is first read.
        /// </summary>
        private INumericProxy pulseBaseProxy;

        private INumericProxy pulseWidthProxy;

        private INumericProxy pulseDelayProxy;

        private INumericProxy sourceProxy;

        private INumericProxy complianceProxy;

        private INumericProxy outputVCompProxy;

        /// <summary>
        /// Kept as the concrete type so Update can re-point it to a new channel.
        /// </summary>
        private BiasChannelPolarityProxy sourcePolarityProxy;
        #endregion Private Data Members

        #region Private Classes

        #region BiasChannel Wrapper
        /// <summary>
        /// Wraps a live setting and reads through local caches. Each getter returns the cache. Each
        /// setter writes the setting, then copies back the setting's own values for that field and
        /// its related fields, so the cache matches what the setting holds after the write. The
        /// output mode is copied once at construction and changes only through UpdateOutputMode.
        /// </summary>
        private class BiasChannel : MultiAutoRefHolder, IBiasChannel
        {
            /// <summary>
            /// The live setting; Unit and LimitationByPolarity read it directly instead of going
            /// through a cache.
            /// </summary>
            private ISmuChannelSetting<ISmuBiasChannelSetting> setting;
            /// <summary>
            /// Function and pulse parts of the setting, fetched once at construction; the setters
            /// write to these.
            /// </summary>
            private ISmuBiasChannelSetting channelSetting;
            /// <summary>
            /// Copies that all value and list getters read; refreshed only by this class's setters.
            /// </summary>
            private SmuBiasChannelSetting channelCache;
            /// <summary>
            /// Output mode as of construction or the last UpdateOutputMode call. It drives
            /// IsOutputModePulsed, IsOutputModeCurrent and the unit strings.
            /// </summary>
            private ConfigSmuOutputMode channelOutputModeCache;
            private ISmuPulseChannelSetting channelPulseSetting;
            private SmuPulseChannelSetting channelPulseCache;

            /// <summary>
            /// Order matters: the function and pulse parts are fetched and registered before their
            /// caches are built from them.
            /// </summary>
            public BiasChannel(ISmuChannelSetting<ISmuBiasChannelSetting> setting)
                :base(setting)
            {
                #region Validations
                if (setting == null)
                    throw new ArgumentNullException();
                #endregion Validations

                this.setting = setting;

                // Registers the function part with the base holder and keeps it in channelSetting
                // in one expression; the pulse part is handled the same way below.
                base.AddAutoRef(channelSetting=this.setting.Function);
                channelCache = new SmuBiasChannelSetting(channelSetting);

                channelOutputModeCache = this.setting.OutputMode;
                
                base.AddAutoRef(channelPulseSetting = this.setting.Pulse);
                channelPulseCache = new SmuPulseChannelSetting(channelPulseSetting);
            } // public BiasChannel(ISmuChannelSetting<ISmuBiasChannelSetting> setting)

            #region IBiasChannel Members
            public IDescriptor Unit
            {
                get { return setting.Unit; }
            }

            /// <summary>
            /// True for both pulsed modes. Example: PulsedVoltage gives true here and false from
            /// IsOutputModeCurrent.
            /// </summary>
            public bool IsOutputModePulsed
            {
                get { return channelOutputModeCache == ConfigSmuOutputMode.PulsedCurrent 
                    || channelOutputModeCache == ConfigSmuOutputMode.PulsedVoltage; }
            }

            /// <summary>
            /// True for Current and PulsedCurrent, so pulsing does not change which quantity is
            /// treated as sourced.
            /// </summary>
            public bool IsOutputModeCurrent
            {
                get { return channelOutputModeCache == ConfigSmuOutputMode.Current 
                    || channelOutputModeCache == ConfigSmuOutputMode.PulsedCurrent; }
            }

            /// <summary>
            /// These properties only forward to the private methods below, which do the cache work.
            /// </summary>
            public IQualifiedDouble PulseBase
            {
                get { return GetPulseBaseValue(); }
                set { SetPulseBaseValue(value); }
            }

            public IQualifiedDouble[] PulseBases
            {
                get { return GetPulseBaseValues(); }
            }

            public string PulseBaseUnit
            {
                get { return GetPulseBaseUnit(); }
            }
            
            public IQualifiedDouble PulseWidth
            {
                get { return GetPulseWidthValue() ; }
                set { SetPulseWidthValue(value); }
            }

            public IQualifiedDouble[] PulseWidths
            {
                get { return GetPulseWidthValues(); }
            }

            public string PulseWidthUnit
            {
                get { return GetPulseWidthUnit(); }
            }
            public IQualifiedDouble PulseDelay
            {
                get { return GetPulseDelayValue(); }
                set { SetPulseDelayValue(value); }
            }

            public IQualifiedDouble[] PulseDelays
            {
                get { return GetPulseDelayValues(); }
            }

            public string PulseDelayUnit
            {
                get { return GetPulseDelayUnit(); }
            }

            public IQualifiedDouble Source
            {
                get { return GetSourceValue(); }
                set { SetSourceValue(value); }
            }

            public IQualifiedDouble[] Sources
            {
                get { return GetSourceValues(); }
            }

            public string SourceUnit
            {
                get { return GetSourceUnit(); }
            }

            public IQualifiedDouble Compliance
            {
                get { return GetComplianceValue(); }
                set { SetComplianceValue(value); }
            }

            public IQualifiedDouble[] Compliances
            {
                get { return GetComplianceValues(); }
            }

            public string ComplianceUnit
            {
                get { return GetComplianceUnit(); }
            }

            public IQualifiedDouble OutputVComp
            {
                get { return GetOutputVCompValue(); } // public IQualifiedDouble OutputVComp
                set { SetOutputVCompValue(value); } // public IQualifiedDouble OutputVComp
            } // BiasChannel public IQualifiedDouble OutputVComp

            public IQualifiedDouble[] OutputVComps
            {
                get { return GetOutputVCompValues(); } // public IQualifiedDouble[] OutputVComps
            } // BiasChannel public IQualifiedDouble[] OutputVComps

            public string OutputVCompUnit
            {
                get { return GetOutputVCompUnit(); } // public string OutputVCompUnit
            } // BiasChannel public string OutputVCompUnit

            /// <summary>
            /// Read from setting.Function on each access rather than from the cached
            /// channelSetting. When the function part is not an IPolarityFilter, the getter returns
            /// 0 and the setter does nothing. The int is cast straight to and from
            /// ConfigLimitationByPolarity, with no range check in this code.
            /// </summary>
            public int LimitationByPolarity
            {
                get
                {
                    IPolarityFilter polarityFilter = setting.Function as IPolarityFilter;
                    if (polarityFilter == null)
                        return 0;

                    return (int)polarityFilter.LimitationByPolarity;
                }
                set
                {
                    IPolarityFilter polarityFilter = setting.Function as IPolarityFilter;
                    if (polarityFilter == null)
                        return;

                    polarityFilter.LimitationByPolarity = (ConfigLimitationByPolarity)value;
                }
            } // BiasChannel public int LimitationByPolarity

            /// <summary>
            /// The only way to refresh the cached output mode. Until it is called, mode checks and
            /// unit strings keep the mode from construction.
            /// </summary>
            public void UpdateOutputMode()
            {
                channelOutputModeCache = setting.OutputMode;
            } // BiasChannel public void UpdateOutputMode()
            #endregion IBiasChannel Members


            #region Private Methods
            /// <summary>
            /// Writing the pulse base also re-reads source and compliance into the cache, so any
            /// change the setting made to them shows up in later reads.
            /// </summary>
            private void SetPulseBaseValue(IQualifiedDouble value)
            {
                channelPulseSetting.PulseBase = value;
                // Copies the setting's value back, not the argument, so the cache holds whatever
                // the setting kept.
                channelPulseCache.PulseBase = channelPulseSetting.PulseBase;
                
                channelCache.Source = channelSetting.Source;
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

            /// <summary>
            /// Same rule as the source unit: Voltage unless the cached mode is a current mode.
            /// </summary>
            private string GetPulseBaseUnit()
            {
                if (!IsOutputModeCurrent)
                    return PhysicalUnit.Voltage.ToString();

                return PhysicalUnit.Current.ToString();
            }

            /// <summary>
            /// Pulse width maps to the setting's Duration. The pulse delay is also re-read after
            /// the write, so a delay changed alongside the width is reflected.
            /// </summary>
            private void SetPulseWidthValue(IQualifiedDouble value)
            {
                channelPulseSetting.Duration = value;
                channelPulseCache.Duration = channelPulseSetting.Duration;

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
                return PhysicalUnit.Time.ToString();
            }

            /// <summary>
            /// Refreshes only the delay itself; no other cached field is re-read.
            /// </summary>
            private void SetPulseDelayValue(IQualifiedDouble value)
            {
                channelPulseSetting.PulseDelay = value;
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

            /// <summary>
            /// A source write refreshes compliance plus the pulse base, duration and duration list.
            /// Later reads of those getters then show the setting's state after the change.
            /// </summary>
            private void SetSourceValue(IQualifiedDouble value)
            {
                channelSetting.Source = value;
                channelCache.Source = channelSetting.Source;
                channelCache.Compliance = channelSetting.Compliance;

                channelPulseCache.PulseBase = channelPulseSetting.PulseBase;
                channelPulseCache.Duration = channelPulseSetting.Duration;
                channelPulseCache.Durations = channelPulseSetting.Durations;
            }

            /// <summary>
            /// Getters read the cache only, never the live setting, so a change made to the setting
            /// elsewhere is not seen until one of these setters re-reads it.
            /// </summary>
            private IQualifiedDouble GetSourceValue()
            {
                return channelCache.Source;
            }

            private IQualifiedDouble[] GetSourceValues()
            {
                return channelCache.Sources;
            }

            private string GetSourceUnit()
            {
                if (!IsOutputModeCurrent)
                    return PhysicalUnit.Voltage.ToString();

                return PhysicalUnit.Current.ToString();
            }

            /// <summary>
            /// Mirror of SetSourceValue: the same five cached fields are refreshed after writing
            /// compliance.
            /// </summary>
            private void SetComplianceValue(IQualifiedDouble value)
            {
                channelSetting.Compliance = value;
                channelCache.Compliance = channelSetting.Compliance;
                channelCache.Source = channelSetting.Source;

                channelPulseCache.PulseBase = channelPulseSetting.PulseBase;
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

            /// <summary>
            /// Opposite of the source unit: in voltage modes the compliance is a current, and in
            /// current modes a voltage. Example: PulsedCurrent makes IsOutputModeCurrent true, so
            /// the source unit is Current and this returns Voltage.
            /// </summary>
            private string GetComplianceUnit()
            {
                if (!IsOutputModeCurrent)
                    return PhysicalUnit.Current.ToString();

                return PhysicalUnit.Voltage.ToString();
            }

            /// <summary>
            /// Writes OutputVoltageComparison and copies only that field back; no related fields
            /// are refreshed.
            /// </summary>
            private void SetOutputVCompValue(IQualifiedDouble value) // private void SetOutputVCompValue(IQualifiedDouble value)
            {
                channelSetting.OutputVoltageComparison = value;
                channelCache.OutputVoltageComparison = channelSetting.OutputVoltageComparison;
            } // BiasChannel private void SetOutputVCompValue(IQualifiedDouble value)

            private IQualifiedDouble GetOutputVCompValue() // private IQualifiedDouble GetOutputVCompValue()
            {
                return channelCache.OutputVoltageComparison;
            } // BiasChannel private IQualifiedDouble GetOutputVCompValue()

            private IQualifiedDouble[] GetOutputVCompValues() // private IQualifiedDouble[] GetOutputVCompValues()
            {
                return channelCache.OutputVoltageComparisons;
            } // BiasChannel private IQualifiedDouble[] GetOutputVCompValues()

            private string GetOutputVCompUnit() // private string GetOutputVCompUnit()
            {
                return PhysicalUnit.Voltage.ToString();
            } // BiasChannel private string GetOutputVCompUnit()
            #endregion Private Methods
        } // private class BiasChannel
        #endregion BiasChannel Wrapper

        #region NullBiasChannel Wrapper
        /// <summary>
        /// Empty channel, used before any setting is given and after UpdateNullify. Every getter
        /// builds a new empty value or empty array, every unit is an empty string, both mode flags
        /// are false, and every setter and method does nothing.
        /// </summary>
        private sealed class NullBiasChannel : IBiasChannel
        {
            #region IBiasChannel Members

            public IDescriptor Unit
            {
                get { return new Descriptor(); }
            }

            public bool IsOutputModePulsed
            {
                get { return false; }
            }

            public bool IsOutputModeCurrent
            {
                get { return false; }
            }

            public IQualifiedDouble PulseBase
            {
                get { return new QualifiedDouble(); }
                set { }
            }

            public IQualifiedDouble[] PulseBases
            {
                get { return new QualifiedDouble[0]; }
            }

            public string PulseBaseUnit
            {
                get { return string.Empty; }
            }

            public IQualifiedDouble PulseWidth
            {
                get { return new QualifiedDouble(); }
                set { }
            }

            public IQualifiedDouble[] PulseWidths
            {
                get { return new IQualifiedDouble[0]; }
            }

            public string PulseWidthUnit
            {
                get { return string.Empty; }
            }

            public IQualifiedDouble PulseDelay
            {
                get { return new QualifiedDouble(); }
                set { }
            }

            public IQualifiedDouble[] PulseDelays
            {
                get { return new QualifiedDouble[0]; }
            }

            public string PulseDelayUnit
            {
                get { return string.Empty; }
            }

            public IQualifiedDouble Source
            {
                get { return new QualifiedDouble(); }
                set { }
            }

            public IQualifiedDouble[] Sources
            {
                get { return new QualifiedDouble[0]; }
            }

            public string SourceUnit
            {
                get { return string.Empty; }
            }

            public IQualifiedDouble Compliance
            {
                get { return new QualifiedDouble(); }
                set { }
            }

            public IQualifiedDouble[] Compliances
            {
                get { return new QualifiedDouble[0]; }
            }

            public string ComplianceUnit
            {
                get { return string.Empty; }
            }

            public IQualifiedDouble OutputVComp
            {
                get { return new QualifiedDouble(); }
                set { }
            }

            public IQualifiedDouble[] OutputVComps
            {
                get { return new QualifiedDouble[0]; }
            }

            public string OutputVCompUnit
            {
                get { return string.Empty; }
            }

            /// <summary>
            /// Returns 0, the same value BiasChannel gives when its function part has no polarity
            /// filter.
            /// </summary>
            public int LimitationByPolarity
            {
                get { return 0; }
                set { }
            }

            /// <summary>
            /// Nothing to release, so disposing the outer object while on the empty channel has no
            /// effect.
            /// </summary>
            public void Dispose()
            {
            }

            public void UpdateOutputMode()
            {
            }

            #endregion
        }
        #endregion NullBiasChannel Wrapper

        #region BiasChannelPolarityProxy
        /// <summary>
        /// Exposes the channel's polarity limitation through IPolarityProxy only, because the
        /// property is implemented explicitly. Reads and writes pass straight to whichever channel
        /// it currently holds.
        /// </summary>
        private class BiasChannelPolarityProxy : ParamProxy, IPolarityProxy
        {
            public BiasChannelPolarityProxy(IBiasChannel channel)
            {
                // Registers the first channel with the ParamProxy base and stores it in the field
                // in one expression.
                base.AddAutoRef(this.channel=channel);
            } // public BiasChannelPolarityProxy(IBiasChannel channel)

            /// <summary>
            /// Called by the outer class on each channel swap, so later reads and writes go to the
            /// new channel.
            /// </summary>
            public void Update(IBiasChannel channel)
            {
                this.channel = channel;
            } // public void Update(IBiasChannel channel)
            #region IPolarityProxy Members
            int IPolarityProxy.LimitationByPolarity
            {
                get
                {
                    return channel.LimitationByPolarity;
                }
                set
                {
                    channel.LimitationByPolarity = value;
                }
            } // BiasChannelPolarityProxy int IPolarityProxy.LimitationByPolarity
            #endregion IPolarityProxy Members

            #region Data Members
            private IBiasChannel channel;
            #endregion Data Members
        } // BiasChannelSetupProxy private class BiasChannelPolarityProxy
        #endregion BiasChannelPolarityProxy
        #endregion Private Classes

        #region IBiasChannel
        /// <summary>
        /// Common contract for BiasChannel and NullBiasChannel. Each quantity has a current value,
        /// a list of allowed values and a unit string, so the outer class wires every quantity to a
        /// NumericProxy the same way.
        /// </summary>
        private interface IBiasChannel : IDisposable
        {
            IDescriptor Unit { get; }
            bool IsOutputModePulsed { get; }
            bool IsOutputModeCurrent { get; }

            IQualifiedDouble PulseBase { get; set; }
            IQualifiedDouble[] PulseBases { get; }
            string PulseBaseUnit { get; }

            IQualifiedDouble PulseWidth { get; set; }
            IQualifiedDouble[] PulseWidths { get; }
            string PulseWidthUnit { get; }

            IQualifiedDouble PulseDelay { get; set; }
            IQualifiedDouble[] PulseDelays { get; }
            string PulseDelayUnit { get; }

            IQualifiedDouble Source { get; set; }
            IQualifiedDouble[] Sources { get; }
            string SourceUnit { get; }

            IQualifiedDouble Compliance { get; set; }
            IQualifiedDouble[] Compliances { get; }
            string ComplianceUnit { get; }

            IQualifiedDouble OutputVComp { get; set; }
            IQualifiedDouble[] OutputVComps { get; }
            string OutputVCompUnit { get; }
            
            /// <summary>
            /// Exposed as an int; only BiasChannel converts it to and from
            /// ConfigLimitationByPolarity.
            /// </summary>
            int LimitationByPolarity { get; set; }
            void UpdateOutputMode();
        }
        #endregion IBiasChannel
    }
}
