namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Xml;
    using global::Agilent.B1500.DataModels;
    using global::Agilent.B1500.GuiModels;
    using global::Agilent.B1500.GuiModels.Applications;
    using global::Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

    /// <summary>
    /// The sampling side of the waveform monitor. It builds the trace sources from the sampler
    /// (voltage and current of every channel that supports direct sampling, then the arithmetic
    /// results), lets the data option menu switch them on and off, binds the mapping traits panel
    /// to one enabled trace at a time, binds the common timing panel to the common direct sampling
    /// setting, and writes the enabled traces to files.
    /// </summary>
    public class WaveformSamplingCoordinator : IItemizing, IMessaging
    {
        public WaveformSamplingCoordinator(IWaveformSampler sampler, IWaveformSamplingUI gui)
        {
            this.sampler = Typesafe.ThrowForNull<IWaveformSampler>(sampler);
            this.gui = Typesafe.ThrowForNull<IWaveformSamplingUI>(gui);

            this.storing = (sender, args) => { };
            this.mappingChanged = (sender, args) => { };
            this.samplerEnabled = (sender, args) => { };

            this.scalingOption = ScalingOption.AboutCenter;
            this.mapping = null;
            this.selected = null;
            this.binding = false;

            // The timing of direct sampling is common to all channels; the common direct sampling
            // object of the measurement carries it.
            this.setting = (ISmuDirectSamplingCommonSetting)this.sampler.Common.DirectSampling;
            this.common = new SmuDirectSamplingCommonSetupProxy(this.setting);
            this.gui.Common.Delay.Proxy = this.common.Delay;
            this.gui.Common.Duration.Proxy = this.common.Duration;
            this.gui.Common.MonitoringVar1Step.Proxy = this.common.ArmingStepCount;
            this.gui.Common.MonitoringVar2Step.Proxy = this.common.ArmingEventCount;
            this.gui.Common.AutoTimingChanged += this.SwitchAutoTiming;

            this.gui.DataOption.OptionKeyed += this.SwitchOption;
            this.gui.DataOption.Keyed += this.SelectMapping;
            this.gui.DataOption.Storing += this.Store;
            this.gui.DataTraits.AutoScaleChanged += this.SwitchAutoScale;

            this.Charge();
            this.Present();
        }

        #region events

        /// <summary>
        /// Raised when the user chose a file to save the sampled data or the scope image into.
        /// </summary>
        public event FileOp.EventHandler Storing
        {
            add { this.storing += value; }
            remove { this.storing -= value; }
        }

        /// <summary>
        /// Raised when what the scope shows has changed: a trace switched on or off, or the
        /// offset, norm, pen or auto scale of a trace.
        /// </summary>
        public event EventHandler MappingChanged
        {
            add { this.mappingChanged += value; }
            remove { this.mappingChanged -= value; }
        }

        /// <summary>
        /// Raised when the first trace is switched on, that is when sampling starts.
        /// </summary>
        public event EventHandler SamplerEnabled
        {
            add { this.samplerEnabled += value; }
            remove { this.samplerEnabled -= value; }
        }

        #endregion

        /// <summary>
        /// The trace sources in the order the data option menu numbers them; the same list object
        /// until UpdateMonitorables builds a new one.
        /// </summary>
        public IList<IWaveformScopeTraceSource> Monitorables
        {
            get { return this.monitorables; }
        }

        public void SetItemizer(IItemizer itemizer)
        {
            this.gui.SetItemizer(itemizer);
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.gui.SetMessenger(messenger);
        }

        /// <summary>
        /// Rebuilds the trace sources after the channel assignment changed. Traces whose names are
        /// still present keep their on/off state and their mapping; the old channels stop
        /// sampling.
        /// </summary>
        public IList<IWaveformScopeTraceSource> UpdateMonitorables()
        {
            IList<WaveformMonitorMappingTraits> kept = this.SaveMappings();

            this.ReleaseMapping();
            for (int i = 0; i < this.monitorables.Count; i++)
            {
                this.ApplyOption(new KeyValuePair<string, bool>(this.monitorables[i].Option.Key, false));
            }
            for (int i = 0; i < this.adaptors.Count; i++)
            {
                this.adaptors[i].Dispose();
            }
            for (int i = 0; i < this.arithmetics.Count; i++)
            {
                this.arithmetics[i].Dispose();
            }

            this.Charge();
            this.RestoreMappings(kept);
            this.Present();

            return this.monitorables;
        }

        /// <summary>
        /// True when at least one trace is switched on, so a sampling has something to show.
        /// </summary>
        public bool TestSampling()
        {
            for (int i = 0; i < this.monitorables.Count; i++)
            {
                if (this.monitorables[i].Option.Value) return true;
            }
            return false;
        }

        /// <summary>
        /// Follows a change of the measurement (number of steps, period): auto timing is applied
        /// again and the common fields show the values and choices now valid.
        /// </summary>
        public void UpdateSampling()
        {
            if (this.gui.Common.AutoTiming) this.ApplyAutoTiming();
            this.CommonAssertValueChange();
        }

        #region data traits

        public void DataAutoScaleEnableAll()
        {
            this.SetAutoScaleAll(true);
        }

        public void DataAutoScaleDisableAll()
        {
            this.SetAutoScaleAll(false);
        }

        /// <summary>
        /// Sets how a change of norm moves the offset, for every trace.
        /// </summary>
        public void SetScalingOption(ScalingOption option)
        {
            this.scalingOption = option;
            for (int i = 0; i < this.monitorables.Count; i++)
            {
                this.monitorables[i].Mapping.Translation.ScalingOption = option;
            }
        }

        /// <summary>
        /// A click on the name of the index-th shown trace: the mapping panel is bound to that
        /// trace and keyed, which shows it (or hides it for -1, a click beside every name).
        /// </summary>
        public void Read(int index)
        {
            this.Select(index);
            this.gui.DataTraits.Key(index);
        }

        /// <summary>
        /// A click on the scale of the index-th shown trace switches its auto scale.
        /// </summary>
        public void Scale(int index)
        {
            this.Select(index);
            if (this.mapping == null) return;

            this.gui.DataTraits.AutoScale = !this.gui.DataTraits.AutoScale;
        }

        /// <summary>
        /// The scope may have auto scaled the traces; the mapping panel shows the new values.
        /// </summary>
        public void DataTraitsAssertValueChange()
        {
            if (this.mapping == null) return;

            ((INumericProxyManip)this.mapping.Offset).AssertValueChange();
            ((INumericProxyManip)this.mapping.Norm).AssertValueChange();
            this.binding = true;
            this.gui.DataTraits.AutoScale = this.mapping.AutoScale;
            this.binding = false;
        }

        #endregion

        /// <summary>
        /// The common timing fields show the setting's values again.
        /// </summary>
        public void CommonAssertValueChange()
        {
            ((INumericProxyManip)this.common.Delay).AssertValueChange();
            ((INumericProxyManip)this.common.Duration).AssertValueChange();
            ((INumericProxyManip)this.common.ArmingStepCount).AssertValueChange();
            ((INumericProxyManip)this.common.ArmingEventCount).AssertValueChange();
        }

        #region dumping

        /// <summary>
        /// Writes the shown traces as an XML spreadsheet: a time column and one column per trace.
        /// The stream is closed.
        /// </summary>
        public void DumpAsXmlss(FileStream stream)
        {
            this.Dump(new XmlssWaveformSampleWriter(stream));
        }

        /// <summary>
        /// Writes the shown traces as comma-separated text. The stream is closed.
        /// </summary>
        public void DumpAsCsv(FileStream stream)
        {
            this.Dump(new CsvWaveformSampleWriter(stream, ','));
        }

        /// <summary>
        /// Writes the shown traces as tab-separated text. The stream is closed.
        /// </summary>
        public void DumpAsText(FileStream stream)
        {
            this.Dump(new CsvWaveformSampleWriter(stream, '\t'));
        }

        #endregion

        #region saving and restoring

        /// <summary>
        /// Stores the common timing, the data scaling option and the mapping of every shown trace;
        /// a trace is restored as shown when its mapping is in the list.
        /// </summary>
        public void SaveTo(WaveformMonitorTraits traits)
        {
            Typesafe.ThrowForNull(traits);

            traits.Sampling.Delay = this.setting.Delay.Value;
            traits.Sampling.Duration = this.setting.Duration.Value;
            traits.Sampling.Primary = (int)this.setting.ArmingStepCount.Value;
            traits.Sampling.Secondary = (int)this.setting.ArmingEventCount.Value;
            traits.Sampling.AutoTiming = this.gui.Common.AutoTiming;

            traits.Domain.DataScalingOption = this.scalingOption;

            traits.Mappings.Clear();
            traits.Mappings.AddRange(this.SaveMappings());
        }

        public void RestoreFrom(WaveformMonitorTraits traits)
        {
            Typesafe.ThrowForNull(traits);

            this.setting.Delay = Qualify(this.setting.Delay, traits.Sampling.Delay);
            this.setting.Duration = Qualify(this.setting.Duration, traits.Sampling.Duration);
            this.setting.ArmingStepCount = Qualify(this.setting.ArmingStepCount, traits.Sampling.Primary);
            this.setting.ArmingEventCount = Qualify(this.setting.ArmingEventCount, traits.Sampling.Secondary);
            // Switching auto timing on recomputes delay and duration over the values just set.
            this.gui.Common.AutoTiming = traits.Sampling.AutoTiming;

            this.ReleaseMapping();
            this.RestoreMappings(traits.Mappings);
            this.SetScalingOption(traits.Domain.DataScalingOption);
            this.Present();
            this.CommonAssertValueChange();
        }

        #endregion

        #region sources

        /// <summary>
        /// Builds the sources anew from the sampler. Every source starts switched off.
        /// </summary>
        private void Charge()
        {
            this.adaptors = this.sampler.CreateSamplingAdaptors();
            this.arithmetics = this.sampler.CreateArithmetics();

            this.monitorables = new List<IWaveformScopeTraceSource>();
            for (int i = 0; i < this.adaptors.Count; i++)
            {
                this.monitorables.Add(new VoltageTraceSource(this.adaptors[i]));
                this.monitorables.Add(new WaveformScopeCurrentTraceSource(this.adaptors[i]));
            }
            for (int i = 0; i < this.arithmetics.Count; i++)
            {
                this.monitorables.Add(this.arithmetics[i]);
            }

            for (int i = 0; i < this.monitorables.Count; i++)
            {
                this.monitorables[i].Mapping.Translation.ScalingOption = this.scalingOption;
            }
        }

        /// <summary>
        /// Shows the sources and their states in the data option menu; the mapping panel is
        /// enabled only while it is bound to a trace.
        /// </summary>
        private void Present()
        {
            IList<KeyValuePair<string, bool>> keys = new List<KeyValuePair<string, bool>>();
            for (int i = 0; i < this.monitorables.Count; i++)
            {
                keys.Add(this.monitorables[i].Option);
            }
            this.gui.DataOption.SetKeys(keys);
            this.gui.DataOption.Enabled = this.monitorables.Count > 0;
            this.gui.DataTraits.Enabled = this.mapping != null;
        }

        /// <summary>
        /// Every source takes the option meant for its own name and ignores the others.
        /// </summary>
        private void ApplyOption(KeyValuePair<string, bool> option)
        {
            for (int i = 0; i < this.adaptors.Count; i++)
            {
                this.adaptors[i].ApplyOption(option);
            }
            for (int i = 0; i < this.arithmetics.Count; i++)
            {
                this.arithmetics[i].ApplyOption(option);
            }
        }

        private IList<IWaveformScopeTraceSource> GetShownMonitorables()
        {
            IList<IWaveformScopeTraceSource> shown = new List<IWaveformScopeTraceSource>();
            for (int i = 0; i < this.monitorables.Count; i++)
            {
                if (this.monitorables[i].Option.Value) shown.Add(this.monitorables[i]);
            }
            return shown;
        }

        private IList<WaveformMonitorMappingTraits> SaveMappings()
        {
            IList<IWaveformScopeTraceSource> shown = this.GetShownMonitorables();
            List<WaveformMonitorMappingTraits> mappings = new List<WaveformMonitorMappingTraits>();
            for (int i = 0; i < shown.Count; i++)
            {
                IWaveformScopeMappingTraits mapping = shown[i].Mapping;
                WaveformMonitorMappingTraits traits = new WaveformMonitorMappingTraits();
                traits.Key = shown[i].Option.Key;
                traits.Offset = mapping.Translation.Offset;
                traits.Norm = mapping.Translation.Norm;
                traits.Pen = mapping.Trace;
                traits.AutoScale = mapping.Translation.AutoScale;
                mappings.Add(traits);
            }
            return mappings;
        }

        /// <summary>
        /// A source is switched on exactly when a mapping of its name is in the list, and then
        /// takes that mapping.
        /// </summary>
        private void RestoreMappings(IList<WaveformMonitorMappingTraits> mappings)
        {
            for (int i = 0; i < this.monitorables.Count; i++)
            {
                IWaveformScopeTraceSource source = this.monitorables[i];
                WaveformMonitorMappingTraits traits = null;
                for (int j = 0; j < mappings.Count; j++)
                {
                    if (mappings[j].Key == source.Option.Key) traits = mappings[j];
                }

                this.ApplyOption(new KeyValuePair<string, bool>(source.Option.Key, traits != null));
                if (traits == null) continue;

                source.Mapping.Translation.Norm = traits.Norm;
                source.Mapping.Translation.Offset = traits.Offset;
                source.Mapping.Translation.AutoScale = traits.AutoScale;
                source.Mapping.Trace = traits.Pen;
            }
        }

        #endregion

        #region mapping panel

        /// <summary>
        /// Binds the mapping panel to the index-th shown trace; an index out of range unbinds it.
        /// </summary>
        private void Select(int index)
        {
            IList<IWaveformScopeTraceSource> shown = this.GetShownMonitorables();
            if (index < 0 || shown.Count <= index)
            {
                this.ReleaseMapping();
                this.gui.DataTraits.Enabled = false;
                return;
            }
            this.Bind(shown[index]);
        }

        private void Bind(IWaveformScopeTraceSource source)
        {
            if (this.selected == source) return;

            // The old proxy is released first, because the new one sets the pen panel, which the
            // old one still listens to.
            this.ReleaseMapping();

            this.selected = source;
            this.mapping = new WaveformScopeMappingProxy(source.Mapping, this.gui.DataTraits.WaveformPen);
            this.mapping.MappingChanged += this.ForwardMappingChanged;

            this.binding = true;
            this.gui.DataTraits.Text = source.Option.Key;
            this.gui.DataTraits.Offset.Proxy = this.mapping.Offset;
            this.gui.DataTraits.Norm.Proxy = this.mapping.Norm;
            this.gui.DataTraits.AutoScale = this.mapping.AutoScale;
            this.gui.DataTraits.Enabled = true;
            this.binding = false;
        }

        private void ReleaseMapping()
        {
            if (this.mapping == null) return;

            this.mapping.MappingChanged -= this.ForwardMappingChanged;
            this.mapping.Dispose();
            this.mapping = null;
            this.selected = null;
        }

        private void SetAutoScaleAll(bool autoScale)
        {
            for (int i = 0; i < this.monitorables.Count; i++)
            {
                this.monitorables[i].Mapping.Translation.AutoScale = autoScale;
            }
            this.DataTraitsAssertValueChange();
            this.mappingChanged(this, EventArgs.Empty);
        }

        #endregion

        #region common timing

        /// <summary>
        /// Auto timing samples from the start of the step up to the end of the measurement
        /// aperture.
        /// </summary>
        private void ApplyAutoTiming()
        {
            ISmuMonitorCommonSetting aperture = this.sampler.Common;
            this.setting.Delay = Qualify(this.setting.Delay, 0);
            this.setting.Duration = Qualify(this.setting.Duration, aperture.ActualApertureDelay.Value + aperture.ApertureTime.Value);
        }

        private static IQualifiedDouble Qualify(IQualifiedDouble model, double value)
        {
            IQualifiedDouble qualified = model.Clone<IQualifiedDouble>();
            qualified.Value = value;
            return qualified;
        }

        #endregion

        #region events processing

        private void SwitchOption(IWaveformSamplingDataOptionUI sender, GenericEventArgs<KeyValuePair<string, bool>> args)
        {
            KeyValuePair<string, bool> option = args.Value;
            bool sampling = this.TestSampling();

            this.ApplyOption(option);

            if (option.Value)
            {
                // The mapping panel opens for the trace just switched on.
                for (int i = 0; i < this.monitorables.Count; i++)
                {
                    if (this.monitorables[i].Option.Key == option.Key) this.Bind(this.monitorables[i]);
                }
            }
            else if (this.selected != null && this.selected.Option.Key == option.Key)
            {
                this.ReleaseMapping();
                this.gui.DataTraits.Enabled = false;
            }

            if (!sampling && this.TestSampling()) this.samplerEnabled(this, EventArgs.Empty);
            this.mappingChanged(this, EventArgs.Empty);
        }

        private void SelectMapping(IWaveformSamplingDataOptionUI sender, GenericEventArgs<KeyValuePair<int, bool>> args)
        {
            this.Select(args.Value.Key);
        }

        private void SwitchAutoScale(object sender, EventArgs args)
        {
            if (this.binding || this.mapping == null) return;

            this.mapping.AutoScale = this.gui.DataTraits.AutoScale;
            this.mappingChanged(this, EventArgs.Empty);
        }

        private void SwitchAutoTiming(object sender, EventArgs args)
        {
            if (!this.gui.Common.AutoTiming) return;

            this.ApplyAutoTiming();
            this.CommonAssertValueChange();
        }

        private void ForwardMappingChanged(object sender, EventArgs args)
        {
            this.mappingChanged(this, EventArgs.Empty);
        }

        private void Store(object sender, FileOp.EventArgs args)
        {
            this.storing(this, args);
        }

        #endregion

        /// <summary>
        /// Writes the shown traces over the time they span, at the finest sample interval among
        /// them; the writer, and so the stream, is closed afterwards.
        /// </summary>
        private void Dump(WaveformSampleWriter writer)
        {
            using (writer)
            {
                IList<IWaveformScopeTraceSource> shown = this.GetShownMonitorables();
                double start = double.MaxValue;
                double stop = double.MinValue;
                double interval = double.MaxValue;
                for (int i = 0; i < shown.Count; i++)
                {
                    ITrace<double, double> trace = shown[i].GetTrace();
                    if (trace.Count < 1) continue;

                    start = Math.Min(start, trace[0].X);
                    stop = Math.Max(stop, trace[trace.Count - 1].X);
                    if (trace.Count > 1)
                    {
                        interval = Math.Min(interval, (trace[trace.Count - 1].X - trace[0].X) / (trace.Count - 1));
                    }
                }
                // With no sample at all only the header and a single time are written.
                if (start > stop)
                {
                    start = stop = 0;
                }
                if (interval == double.MaxValue)
                {
                    interval = 0;
                }

                writer.Write(new KeyValuePair<WaveformSamplingDuration, IList<IWaveformScopeTraceSource>>(
                    new WaveformSamplingDuration(start, stop, interval), shown));
            }
        }

        private event FileOp.EventHandler storing;
        private event EventHandler mappingChanged;
        private event EventHandler samplerEnabled;

        private readonly IWaveformSampler sampler;
        private readonly IWaveformSamplingUI gui;
        private readonly ISmuDirectSamplingCommonSetting setting;
        private readonly SmuDirectSamplingCommonSetupProxy common;

        private IList<ISmuDirectSamplingAdaptor> adaptors;
        private IList<WaveformScopeArithmeticTraceSource> arithmetics;
        private IList<IWaveformScopeTraceSource> monitorables;

        private ScalingOption scalingOption;
        private WaveformScopeMappingProxy mapping;
        private IWaveformScopeTraceSource selected;
        // Set while the mapping panel is filled from code, so its change events are not taken for
        // user edits.
        private bool binding;

        /// <summary>
        /// The voltage side of a sampling adaptor, the twin of WaveformScopeCurrentTraceSource.
        /// </summary>
        private sealed class VoltageTraceSource : IWaveformScopeTraceSource
        {
            private readonly ISmuDirectSamplingAdaptor adaptor;

            public VoltageTraceSource(ISmuDirectSamplingAdaptor adaptor)
            {
                this.adaptor = Typesafe.ThrowForNull(adaptor);
            }

            KeyValuePair<string, bool> IWaveformScopeTraceSource.Option
            {
                get { return this.adaptor.Voltage; }
            }

            IWaveformScopeMappingTraits IWaveformScopeTraceSource.Mapping
            {
                get { return this.adaptor.VoltageMapping; }
            }

            ITrace<double, double> IWaveformScopeTraceSource.GetTrace()
            {
                return this.adaptor.GetVoltageTrace();
            }

            IQualifiedDouble IWaveformScopeTraceSource.QualifyAt(double time)
            {
                return this.adaptor.QualifyVoltageAt(time);
            }
        }

        /// <summary>
        /// Writes waveform samples as one worksheet of an XML spreadsheet, with the element names
        /// the track files use.
        /// </summary>
        private sealed class XmlssWaveformSampleWriter : WaveformSampleWriter
        {
            private readonly XmlWriter writer;

            public XmlssWaveformSampleWriter(Stream stream)
            {
                this.writer = XmlWriter.Create(Typesafe.ThrowForNull(stream));
                this.writer.WriteStartElement(XmlssTrackTraits.Element.Workbook, XmlssTrackTraits.Attribute.Xmlns.Value);
                this.writer.WriteAttributeString(XmlssTrackTraits.Attribute.Xmlns.Key, XmlssTrackTraits.Attribute.Ss.Key, null, XmlssTrackTraits.Attribute.Ss.Value);
                this.writer.WriteStartElement(XmlssTrackTraits.Element.Worksheet);
                this.writer.WriteAttributeString(XmlssTrackTraits.Attribute.Ss.Key, XmlssTrackTraits.Attribute.SsNameKey, null, "Waveform");
                this.writer.WriteStartElement(XmlssTrackTraits.Element.Table);
            }

            /// <summary>
            /// Closes the table, worksheet and workbook, then the stream.
            /// </summary>
            protected override void Dispose(bool disposing)
            {
                if (disposing)
                {
                    this.writer.WriteEndElement();
                    this.writer.WriteEndElement();
                    this.writer.WriteEndElement();
                    this.writer.Close();
                }
            }

            protected override void WriteHeader(string[] names)
            {
                this.writer.WriteStartElement(XmlssTrackTraits.Element.Row);
                for (int i = 0; i < names.Length; i++)
                {
                    this.WriteCell(XmlssTrackTraits.Attribute.SsTypeString, names[i]);
                }
                this.writer.WriteEndElement();
            }

            protected override void WriteValue(IQualifiedDouble[] values)
            {
                this.writer.WriteStartElement(XmlssTrackTraits.Element.Row);
                for (int i = 0; i < values.Length; i++)
                {
                    this.WriteCell(XmlssTrackTraits.Attribute.SsTypeNumber, Format(values[i].Value));
                }
                this.writer.WriteEndElement();
            }

            private void WriteCell(string type, string value)
            {
                this.writer.WriteStartElement(XmlssTrackTraits.Element.Cell);
                this.writer.WriteStartElement(XmlssTrackTraits.Element.Data);
                this.writer.WriteAttributeString(XmlssTrackTraits.Attribute.Ss.Key, XmlssTrackTraits.Attribute.SsTypeKey, null, type);
                this.writer.WriteValue(value);
                this.writer.WriteEndElement();
                this.writer.WriteEndElement();
            }

            /// <summary>
            /// NaN and infinities are written as empty cells, as in the track files.
            /// </summary>
            private static string Format(double value)
            {
                if (!(value > double.MinValue && value < double.MaxValue))
                {
                    return string.Empty;
                }
                return value.ToString("E", CultureInfo.InvariantCulture);
            }
        }
    }
}
