/*
 * Builds and links the editors for an IV trace setup: title, channel list, per-sweep and common
 * measurement settings, graph, arithmetics, and a GraphTracer that runs traces onto the graph. The
 * constructor wires events so that a channel change refreshes the measurement editors and graph
 * data assignment, a pulse timing change refreshes the common settings, and sample count or period
 * changes resample the waveform monitor. Tracer lifecycle events drive the channel and graph
 * editors in mirrored order. The class also serves the graph editor as a waveform sampler, opening
 * short TypesafeAutoRef scopes on the shared tracer model to build direct-sampling adaptors and
 * arithmetic sources. Dispose detaches every handler the constructor attached before disposing the
 * sub-editors.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Drawing;
    using Agilent.B1500.InterOpModels;
    using Agilent.B1500.DataModels;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
    
    public partial class IvTraceSetupEditor : SingleAutoRefHolder, ISetupEditor, IItemizing, IMessaging, IRetentiveOperation, IDisposable, INotchDataUserPredicate, IWaveformSampler {
        #region 非公開メンバー
        
        /// <summary>
        /// Setup model; its Tracer supplies the channel, sweep, bias, common and graph settings
        /// every sub-editor edits.
        /// </summary>
        private readonly IIvTracerTestSetup abs;
        private readonly IIvTraceSetupUI gui;
        private readonly TitleSetupEditor titleEditor;
        private readonly ChannelParamCollectionEditController channelController;
        private readonly IvTraceMeasurementIndividualSetupEditor measurementIndividualEditor;
        private readonly IvTraceMeasurementCommonSetupEditor measurementCommonEditor;
        private readonly GraphSetupEditor graphEditor;
        private readonly ArithmeticSetupEditor arithmeticEditor;
        private readonly GraphTracer tracer;
        /// <summary>
        /// Backing delegate for the public EditMenuChangeRequest event; raised only by relaying the
        /// UI's own request.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        
        #endregion
        
        #region コンストラクタ/デストラクタ
        
        /// <summary>
        /// bMeasTimeFactor is passed only to the common measurement editor.
        /// </summary>
        public IvTraceSetupEditor(IIvTracerTestSetup abs, IIvTraceSetupUI gui, bool bMeasTimeFactor)
            : base(abs) {
            this.abs = Typesafe.ThrowForNull(abs);
            this.gui = Typesafe.ThrowForNull(gui);
            
            titleEditor = new TitleSetupEditor(this.abs.Profile, this.gui.TitleSetupUI);
            this.gui.EditMenuChangeRequest += this.gui_EditMenuChangeRequest;
            // This local shadows the tracer field; every sub-editor is built from its members
            // inside this scope, and the field is assigned at the end of the block.
            using (TypesafeAutoRef<IIvTracer<double, double>> tracer = new TypesafeAutoRef<IIvTracer<double, double>>(this.abs.Tracer)) {
                IIvTracer<double, double> obj = tracer.Obj;
                
                channelController = new ChannelParamCollectionEditController(obj.ChannelConfiguration, this.gui.ChannelParamCollectionEditPane);
                // Refresh runs before the handlers below are attached, because those handlers call
                // editors that are still unassigned at this point.
                channelController.Refresh();
                channelController.UnitChanged += this.channelController_UnitChanged;
                channelController.DataNameChanged += this.channelController_DataNameChanged;
                channelController.ModeChanged += this.channelController_ModeChanged;
                channelController.FunctionChanged += this.channelController_FunctionChanged;
                channelController.EditorsFluctuated += this.channelController_EditorsFluctuated;
                // Filling and emptying a channel both lead to the same graph update.
                channelController.ChannelFilled += this.UpdateGraphSetting;
                channelController.ChannelEmptied += this.UpdateGraphSetting;
                measurementIndividualEditor = new IvTraceMeasurementIndividualSetupEditor(obj.PrimarySweep, obj.SecondarySweep, obj.Bias, this.gui.MeasurementIndividualSetupUI);
                measurementIndividualEditor.Primary.PulseTimingChanged += this.UpdateCommonPulseTiming;
                measurementIndividualEditor.Secondary.PulseTimingChanged += this.UpdateCommonPulseTiming;
                measurementIndividualEditor.Bias.PulseTimingChanged += this.UpdateCommonPulseTiming;
                measurementIndividualEditor.Primary.NosChanged += this.UpdateWaveformSampling;
                measurementIndividualEditor.Secondary.NosChanged += this.UpdateWaveformSampling;
                measurementCommonEditor = new IvTraceMeasurementCommonSetupEditor(obj.Common, this.gui.MeasurementCommonSetupUI, bMeasTimeFactor);
                measurementCommonEditor.PeriodChanged += this.UpdateWaveformSampling;
                // This instance is passed in twice, alongside the tracer's scope, stop, tracking,
                // recording and exposure settings.
                graphEditor = new GraphSetupEditor(obj.ScopeSetting, obj.StopCondition, obj.Tracker, obj.Recorder, obj.Exposure, this, this, this.gui.GraphSetupUI);
                // Waveform monitor settings are persisted by moving raw bytes between a stream and
                // the tracer's direct-sampling traits, through the two private methods below.
                graphEditor.Waveform.PresetSerialization(SerializeWaveformMonitorSetting);
                graphEditor.Waveform.PresetDeserialization(DeserializeWaveformMonitorSetting);
                arithmeticEditor = new ArithmeticSetupEditor(obj.Arithmetics, this.gui.GraphSetupUI.Arithmetics);
                arithmeticEditor.IdChanged += this.UpdateEditor;
                this.tracer = new GraphTracer(obj, graphEditor.Graph);
                this.tracer.TraceBegan += this.BeginTrace;
                // Traced has two handlers, invoked in subscription order: the waveform is traced
                // before the graph autoscales.
                this.tracer.Traced += this.TraceWaveform;
                this.tracer.Traced += graphEditor.RunTimeAutoScale;
                this.tracer.TraceEnded += this.EndTrace;
            }
        }
        
        /// <summary>
        /// Undoes the constructor's wiring in the same order, clears the two serialization hooks
        /// with null, then disposes each sub-editor and the tracer.
        /// </summary>
        protected override void Dispose(bool disposing) {
            base.Dispose(disposing);
            if (disposing) {
                channelController.UnitChanged -= this.channelController_UnitChanged;
                channelController.DataNameChanged -= this.channelController_DataNameChanged;
                channelController.ModeChanged -= this.channelController_ModeChanged;
                channelController.FunctionChanged -= this.channelController_FunctionChanged;
                channelController.EditorsFluctuated -= this.channelController_EditorsFluctuated;
                channelController.ChannelFilled -= this.UpdateGraphSetting;
                channelController.ChannelEmptied -= this.UpdateGraphSetting;
                measurementIndividualEditor.Primary.PulseTimingChanged -= this.UpdateCommonPulseTiming;
                measurementIndividualEditor.Secondary.PulseTimingChanged -= this.UpdateCommonPulseTiming;
                measurementIndividualEditor.Bias.PulseTimingChanged -= this.UpdateCommonPulseTiming;
                measurementIndividualEditor.Primary.NosChanged -= this.UpdateWaveformSampling;
                measurementIndividualEditor.Secondary.NosChanged -= this.UpdateWaveformSampling;
                measurementCommonEditor.PeriodChanged -= this.UpdateWaveformSampling;
                graphEditor.Waveform.PresetSerialization(null);
                graphEditor.Waveform.PresetDeserialization(null);
                arithmeticEditor.IdChanged -= this.UpdateEditor;
                tracer.TraceBegan -= this.BeginTrace;
                tracer.Traced -= this.TraceWaveform;
                tracer.Traced -= graphEditor.RunTimeAutoScale;
                tracer.TraceEnded -= this.EndTrace;
                arithmeticEditor.Dispose();
                graphEditor.Dispose();
                titleEditor.Dispose();
                ((MultiAutoRefHolder)channelController).Dispose();
                measurementIndividualEditor.Dispose();
                measurementCommonEditor.Dispose();
                tracer.Dispose();
            }
        }
        #endregion
        
        #region 公開メソッド群
        
        /// <summary>
        /// The three retentive operations are forwarded only to the graph editor.
        /// </summary>
        void IRetentiveOperation.SuspendOperation() {
            graphEditor.SuspendOperation();
        }
        
        void IRetentiveOperation.ResumeOperation() {
            graphEditor.ResumeOperation();
        }
        
        void IRetentiveOperation.FinishOperation() {
            graphEditor.FinishOperation();
        }
        
        /// <summary>
        /// Checks channels in a fixed order, primary sweep, secondary sweep, then each bias channel
        /// by index, adding one adaptor per channel that passes TestDirectSamplingOperability; for
        /// example an unsupported primary, a supporting secondary and two bias channels of which
        /// only the second supports give two adaptors, secondary then bias 1. Returns an empty list
        /// when none qualify.
        /// </summary>
        IList<ISmuDirectSamplingAdaptor> IWaveformSampler.CreateSamplingAdaptors() {
            List<ISmuDirectSamplingAdaptor> list = new List<ISmuDirectSamplingAdaptor>();
            using (TypesafeAutoRef<IIvTracer<double, double>> tracer = new TypesafeAutoRef<IIvTracer<double, double>>(abs.Tracer)) {
                using (TypesafeAutoRef<ISmuChannelSetting<ISmuPrimarySweepChannelSetting>> primary = new TypesafeAutoRef<ISmuChannelSetting<ISmuPrimarySweepChannelSetting>>(tracer.Obj.PrimarySweep.Channel)) {
                    if (TestDirectSamplingOperability(primary.Obj)) {
                        list.Add(new SmuDirectSamplingAdaptor(primary.Obj));
                    }
                }
                using (TypesafeAutoRef<ISmuChannelSetting<ISmuSecondarySweepChannelSetting>> secondary = new TypesafeAutoRef<ISmuChannelSetting<ISmuSecondarySweepChannelSetting>>(tracer.Obj.SecondarySweep.Channel)) {
                    if (TestDirectSamplingOperability(secondary.Obj)) {
                        list.Add(new SmuDirectSamplingAdaptor(secondary.Obj));
                    }
                }
                using (TypesafeAutoRef<ISmuBiasSetting> bias = new TypesafeAutoRef<ISmuBiasSetting>(tracer.Obj.Bias)) {
                    for (int i = 0; i < bias.Obj.Count; i++) {
                        // Each bias channel reference gets its own scope, so it is released before
                        // the next index is read.
                        using (TypesafeAutoRef<ISmuChannelSetting<ISmuBiasChannelSetting>> channel = new TypesafeAutoRef<ISmuChannelSetting<ISmuBiasChannelSetting>>(bias.Obj[i])) {
                            if (TestDirectSamplingOperability(channel.Obj)) {
                                list.Add(new SmuDirectSamplingAdaptor(channel.Obj));
                            }
                        }
                    }
                }
            }
            return list;
        }
        
        /// <summary>
        /// One trace source per sampler pair reported by the tracer, in the tracer's order.
        /// </summary>
        IList<WaveformScopeArithmeticTraceSource> IWaveformSampler.CreateArithmetics() {
            IList<WaveformScopeArithmeticTraceSource> list = new List<WaveformScopeArithmeticTraceSource>();
            using (TypesafeAutoRef<IIvTracer<double, double>> tracer = new TypesafeAutoRef<IIvTracer<double, double>>(abs.Tracer)) {
                IList<KeyValuePair<ArithmeticBinomialOperation, IArithmeticSamplerBuffer<double, double>>> list2 = tracer.Obj.QueryArithmeticSamplers();
                for (int i = 0; i < list2.Count; i++) {
                    list.Add(new WaveformScopeArithmeticTraceSource(list2[i]));
                }
            }
            return list;
        }
        
        void IWaveformSampler.Enable() {
            abs.Tracer.EnableDirectSampling();
        }
        
        void IWaveformSampler.Disable() {
            abs.Tracer.DisableDirectSampling();
        }
        
        /// <summary>
        /// Has an effect only when the graph's waveform monitor is a WaveformMonitorCoordinator;
        /// otherwise the getter is dropped without notice.
        /// </summary>
        public void SetStatusIndicatorLocationGetter(Func<Point> method) {
            WaveformMonitorCoordinator coordinator = graphEditor.Waveform as WaveformMonitorCoordinator;
            if (coordinator != null) {
                coordinator.GetStatusIndicatorLocation = method;
            }
        }
        #endregion
        
        #region 非公開メソッド群
        
        /// <summary>
        /// Relays the UI's edit menu request to outside subscribers; does nothing when there are
        /// none.
        /// </summary>
        private void gui_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (editMenuChangeRequest != null) {
                editMenuChangeRequest(list, menu);
            }
        }
        
        /// <summary>
        /// Unit, mode, function and editor-count changes can affect the measurement settings, so
        /// all three dependent editors refresh; a data name change touches only the graph
        /// assignment.
        /// </summary>
        private void channelController_UnitChanged(object sender, ParamEditEventArgs target) {
            measurementIndividualEditor.Update();
            measurementCommonEditor.Update();
            graphEditor.UpdateDataAssignment();
        }
        
        private void channelController_DataNameChanged(object sender, ParamEditEventArgs target) {
            graphEditor.UpdateDataAssignment();
        }
        
        private void channelController_ModeChanged(object sender, ParamEditEventArgs target) {
            measurementIndividualEditor.Update();
            measurementCommonEditor.Update();
            graphEditor.UpdateDataAssignment();
        }
        
        private void channelController_FunctionChanged(object sender, ParamEditEventArgs target) {
            measurementIndividualEditor.Update();
            measurementCommonEditor.Update();
            graphEditor.UpdateDataAssignment();
        }
        
        private void channelController_EditorsFluctuated(object sender, EventArgs args) {
            measurementIndividualEditor.Update();
            measurementCommonEditor.Update();
            graphEditor.UpdateDataAssignment();
        }
        
        private void UpdateGraphSetting(object sender, EventArgs args) {
            graphEditor.Update();
        }
        
        private void UpdateCommonPulseTiming(object sender, EventArgs args) {
            measurementCommonEditor.Update();
        }
        
        private void UpdateWaveformSampling(object sender, EventArgs args) {
            graphEditor.Waveform.UpdateSampling();
        }
        
        /// <summary>
        /// Begin notifies the channel controller before the graph; EndTrace reverses that order.
        /// </summary>
        private void BeginTrace(object sender, EventArgs args) {
            channelController.BeginTrace();
            graphEditor.BeginTrace();
        }
        
        private void TraceWaveform(object sender, EventArgs args) {
            graphEditor.TraceWaveform();
        }
        
        private void EndTrace(object sender, EventArgs args) {
            graphEditor.EndTrace();
            channelController.EndTrace();
        }
        
        private void UpdateEditor(object sender, EventArgs args) {
            graphEditor.UpdateDataAssignment();
        }
        
        /// <summary>
        /// Despite its name, reads from the stream: a buffer sized to the stream's Length is filled
        /// and handed to StoreDirectSamplingTraits.
        /// </summary>
        private void SerializeWaveformMonitorSetting(Stream stream) {
            using (TypesafeAutoRef<IIvTracer<double, double>> tracer = new TypesafeAutoRef<IIvTracer<double, double>>(abs.Tracer)) {
                byte[] array = new byte[stream.Length];
                stream.Read(array, 0, array.Length);
                tracer.Obj.StoreDirectSamplingTraits(array);
            }
        }
        
        /// <summary>
        /// Writes the tracer's recalled trait bytes into the stream, the reverse direction of the
        /// method above.
        /// </summary>
        private void DeserializeWaveformMonitorSetting(Stream stream) {
            using (TypesafeAutoRef<IIvTracer<double, double>> tracer = new TypesafeAutoRef<IIvTracer<double, double>>(abs.Tracer)) {
                byte[] array = tracer.Obj.RecallDirectSamplingTraits();
                stream.Write(array, 0, array.Length);
            }
        }
        
        /// <summary>
        /// True only for a channel that is not marked IsNull and whose direct sampling reports
        /// support.
        /// </summary>
        private static bool TestDirectSamplingOperability<T>(ISmuChannelSetting<T> channel) {
            return !channel.IsNull && channel.DirectSampling.Supporting;
        }
        #endregion
        
        #region 公開プロパティ群
        
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add {
                this.editMenuChangeRequest += value;
            }
            remove {
                this.editMenuChangeRequest -= value;
            }
        }
        #endregion
        
        #region インタフェースプロパティ群
        
        /// <summary>
        /// Subscriptions go straight to the channel controller, so this editor never sees these
        /// events itself.
        /// </summary>
        event ConfigurationQueryEventHandler ISetupEditor.ConfigurationQueried {
            add {
                channelController.ConfigurationQueried += value;
            }
            remove {
                channelController.ConfigurationQueried -= value;
            }
        }
        
        event ConfigurationEventHandler ISetupEditor.ConfigurationSelected {
            add {
                channelController.ConfigurationSelected += value;
            }
            remove {
                channelController.ConfigurationSelected -= value;
            }
        }
        
        ISetupUI ISetupEditor.UI {
            get {
                return gui;
            }
        }
        
        GraphTracer ISetupEditor.GraphTracer {
            get {
                return tracer;
            }
        }
        
        KeyValuePair<TraceTrackKey, ExtendedSample<IQualifiedDouble>[][]> ISetupEditor.WorkingTrack {
            get {
                return tracer.WorkingTrack;
            }
        }
        
        IWaveformMonitorOperation ISetupEditor.WaveformMonitor {
            get {
                return graphEditor.Waveform;
            }
        }
        
        IArithmeticOperation ISetupEditor.Arithmetics {
            get {
                return arithmeticEditor;
            }
        }
        
        /// <summary>
        /// Reads and writes the common setting directly on the model, keeping its null state.
        /// </summary>
        bool? ISetupEditor.AcquireAllData {
            get {
                return abs.Tracer.Common.AcquireAllData;
            }
            set {
                abs.Tracer.Common.AcquireAllData = value;
            }
        }
        #endregion
        
        #region インタフェースメソッド群
        
        /// <summary>
        /// Returns a new three-element array each call, ordered primary, secondary, bias.
        /// </summary>
        IList<INotchDataUser> INotchDataUserPredicate.Predicate() {
            return new INotchDataUser[] {
                measurementIndividualEditor.Primary,
                measurementIndividualEditor.Secondary,
                measurementIndividualEditor.Bias
            };
        }
        
        void ISetupEditor.RecallLastTrack() {
            graphEditor.TrackLast();
        }
        
        /// <summary>
        /// Exposes the pulse part of the tracer's common settings as the sampler's common setting.
        /// </summary>
        ISmuMonitorCommonSetting IWaveformSampler.Common {
            get {
                return abs.Tracer.Common.Pulse;
            }
        }
        #endregion
    }
}
