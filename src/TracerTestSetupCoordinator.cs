/*
 * Ties the tracer test setup held by a fixture to an editor built over it, the panel that shows
 * that editor, and an option menu. The editor is rebuilt whenever the setup changes: at
 * construction, on UpdateEditor and after a configuration is applied. Each rebuild unhooks and
 * disposes the old editor, wires the new one and resynchronises the option menu before raising
 * SetupChanged. Option menu changes are written to the editor or to the application options, and
 * SyncOptionOperabilities and the waveform monitor handler carry editor state back to the menu.
 * Saving picks a writer from the file extension, and graphic traits are stored and recalled
 * through the fixture via static hooks set at construction and cleared at disposal.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using ITracerTestSetupFixture = Agilent.B1500.Test.Bench.ServiceInterface.ITracerTestSetupFixture;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.Test.Bench.ServiceInterface;
using System.IO;
using Agilent.B1500.Nls;
using IDisposable = System.IDisposable;
using IWin32Window = System.Windows.Forms.IWin32Window;
using Timer = System.Windows.Forms.Timer;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// The coordinator to set up-ing the setup for trace test.
    /// This traceTestType mediates between the setup editor and
    /// measurement setup in Fixture.
    /// </summary>
    public class TracerTestSetupCoordinator : MultiAutoRefHolder,
        IItemizing, IMessaging, IRetentiveOperation
    {
        /// <summary>
        /// Outside subscribers that the editor's edit menu requests are relayed to; null while
        /// nobody has subscribed.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequest;

        /// <summary>
        /// The measurement setup.
        /// Contains the measurement conditions per setup and context.
        /// The delegation of fixture -> bench
        /// </summary>
        private ITracerTestSetupFixture fixture;
        /// <summary>
        /// The editor to edit the acquisition setup.
        /// Acts as the adapter to UI.
        /// </summary>
        private ISetupEditor editor;
        /// <summary>
        /// The gui for the acquisition setup emiting.
        /// </summary>
        private ITracerTestSetupUIBase gui;
        /// <summary>
        /// The application options.
        /// </summary>
        private IOptions options;
        /// <summary>
        /// To notify the itemized status to UI.
        /// </summary>
        private IItemizer itemizer;
        /// <summary>
        /// To notify the messages to UI.
        /// </summary>
        private IMessenger messenger;
        /// <summary>
        /// The managing object of option menu.
        /// </summary>
        private OptionalOperation option;
        /// <summary>
        /// The event to be fired when the setup changed.
        /// </summary>
        private EventHandler onSetupChanged;
        /// <summary>
        /// Passed unchanged to each editor this class creates.
        /// </summary>
        private bool bMeasTimeFactor;

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }

        /// <summary>
        /// The event to notify that the measurement setup is changed.
        /// </summary>
        public event EventHandler SetupChanged
        {
            add { this.onSetupChanged += value; }
            remove { this.onSetupChanged -= value; }
        }
        
        public void SetupTitleValidateField()
        {
            if (this.editor != null)
                this.editor.SetupTitleValidateField();
        }

        /// <summary>
        /// True if there exists the track for saving.
        /// </summary>
        public bool WorkingDataAvailable
        {
            // A working track whose Value has zero length counts as nothing to save.
            get { return this.editor.WorkingTrack.Value.Length > 0; }
        }

        public TracerTestSetupCoordinator(ITracerTestSetupFixture fixture,
            ITracerTestSetupUIBase gui, IOptions options, bool bMeasTimeFactor)
            : base(fixture, options)
        {
            // All three arguments are required, and the fixture's setup must also be an
            // IIvTracerTestSetup or an ArgumentException is thrown.
            if (fixture == null || gui == null || options == null)
                throw new ArgumentNullException();

            this.bMeasTimeFactor = bMeasTimeFactor;

            IIvTracerTestSetup setup = fixture.Setup as IIvTracerTestSetup;
            using (new AutoRef(setup))
            {
                if (setup == null)
                    throw new ArgumentException();

                this.fixture = fixture;

                // This first editor is replaced by UpdateEditor at the end of the constructor,
                // which rebuilds it and recalls its last track.
                this.editor = CreateEditor(setup, this.bMeasTimeFactor);
                editor.ConfigurationQueried += RespondConfiguration;
                editor.ConfigurationSelected += ApplyConfiguration;
                editor.WaveformMonitor.OperabilityChanged += ReflectWaveformMonitorOperability;
                editor.EditMenuChangeRequest += editor_EditMenuChangeRequest;

                this.gui = gui;
                this.gui.SetUI(editor.UI);
            }
            using (new AutoRef(options))
                this.options = options;

            // Default sinks so the editor has somewhere to send status and messages before
            // SetItemizer or SetMessenger supply others.
            this.itemizer = new ItemizerBase();
            this.messenger = new DefaultMessenger();

            editor.SetItemizer(itemizer);
            editor.SetMessenger(messenger);

            // Built without a menu; SetOptionMenu swaps in one bound to a real menu item and
            // disposes this one.
            this.option = new OptionalOperation();

            // The empty Fallback lets UpdateEditor raise SetupChanged without a null check.
            this.onSetupChanged = Fallback;

            PresetGraphicTraits(this);

            UpdateEditor();
        }

        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                // The editor's events are unhooked before it is disposed, so the editor keeps no
                // delegates into this coordinator.
                editor.ConfigurationQueried -= RespondConfiguration;
                editor.ConfigurationSelected -= ApplyConfiguration;
                editor.WaveformMonitor.OperabilityChanged -= ReflectWaveformMonitorOperability;
                editor.EditMenuChangeRequest -= editor_EditMenuChangeRequest;

                // Dispose in order-not.
                this.gui.SetUI(null);

                if (option != null)
                {
                    this.option.WaveformMonitor -= ApplyWaveformMonitorOption;
                    this.option.BinomialOperation1 -= ApplyBinomialOperation1Option;
                    this.option.BinomialOperation2 -= ApplyBinomialOperation2Option;
                    this.option.BinomialOperation3 -= ApplyBinomialOperation3Option;
                    this.option.BinomialOperation4 -= ApplyBinomialOperation4Option;
                    this.option.BinomialOperation5 -= ApplyBinomialOperation5Option;
                    this.option.BinomialOperation6 -= ApplyBinomialOperation6Option;
                    this.option.TransformToFixedRange -= ApplyTransformToFixedRangeOption;
                    this.option.AcquireAllDataOfSetup -= ApplyAquireAllDataOfSetupOption;
                    this.option.AcquireAllDataAsDefault -= ApplyAquireAllDataAsDefaultOption;
                }
                // The graphic traits controller is static shared state; resetting it and clearing
                // both hooks stops it from calling back into this coordinator's fixture.
                GraphicTraitsController.ResetSingleton();
                GraphicTraitsController.PresetSerialization(null);
                GraphicTraitsController.PresetDeserialization(null);
                this.option.Dispose();
                this.editor.Dispose();
            }
        }

        void editor_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            // The relay does nothing when no outside subscriber is attached.
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// Cancel the current tracing.
        /// </summary>
        public void CancelTracing()
        {
            // The tracing commands go to the current editor's graph tracer, so they act on
            // whichever editor the last rebuild created.
            this.editor.GraphTracer.CancelTracing();
        }

        public void StartSingleTracing()
        {
            this.editor.GraphTracer.StartSingleTracing();
        }
        
        public void StartAppendTracing()
        {
            this.editor.GraphTracer.StartAppendTracing();
        }

        public void StartRepeatTracing()
        {
            this.editor.GraphTracer.StartRepeatTracing();
        }

        public void UpdateEditor()
        {
            // A setup that is not an IIvTracerTestSetup arrives here as null.
            UpdateEditor(this.fixture.Setup as IIvTracerTestSetup);
        }

        public void SetItemizer(IItemizer itemizer)
        {
            // A null itemizer is ignored, which keeps the current one rather than clearing it.
            if (itemizer == null)
                return;

            this.itemizer = itemizer;
            this.editor.SetItemizer(this.itemizer);
        }

        public void SetMessenger(IMessenger messenger)
        {
            if (messenger == null)
                return;

            this.messenger = messenger;
            this.editor.SetMessenger(this.messenger);
        }

        public void SetOptionMenu(MenuItem option)
        {
            // The previous option object stays alive until its replacement is wired and
            // synchronised from the editor, and is disposed afterwards.
            IDisposable tmp = this.option;
            this.option = CreateOptionalOperation(option);
            SyncOptionOperabilities();

            tmp.Dispose();
        }

        #region IRetentiveOperation メンバ

        public void SuspendOperation()
        {
            // Suspension goes option then editor, and ResumeOperation reverses that order.
            this.option.SuspendOperation();

            ((IRetentiveOperation)this.editor).SuspendOperation();
        }

        public void ResumeOperation()
        {
            ((IRetentiveOperation)this.editor).ResumeOperation();

            this.option.ResumeOperation();
        }

        /// <summary>
        /// Only the editor is told to finish; the option object is left as it is.
        /// </summary>
        public void FinishOperation()
        {
            ((IRetentiveOperation)this.editor).FinishOperation();
        }

        #endregion

        public void SaveWorkingData(string path)
        {
            // Any exception while opening or writing the file is reported through the messenger
            // instead of reaching the caller.
            try
            {
                using (FileStream stream = new FileStream(
                    Typesafe.ThrowForNull(path), FileMode.Create, FileAccess.Write))
                {
                    // The extension is lowercased, so e.g. "Trace.PNG" selects the PNG branch; a
                    // path with no extension gives an empty string and falls through to
                    // tab-separated text.
                    SaveWorkingData(stream, Path.GetExtension(path).ToLower());
                }
            }
            catch (NlsException nls)
            {
                this.messenger.Notify(nls);
            }
            catch (ApplicationException app)
            {
                this.messenger.Notify(app);
            }
            catch (SystemException sys)
            {
                this.messenger.Notify(sys);
            }
            catch (Exception e)
            {
                this.messenger.Notify(e);
            }
        }

        private void SaveWorkingData(Stream stream, string type)
        {
            switch (type)
            {
                case ".png": this.editor.GraphTracer.DumpAsLasterImage(
                        stream, System.Drawing.Imaging.ImageFormat.Png);
                    return;
                case ".gif": this.editor.GraphTracer.DumpAsLasterImage(
                        stream, System.Drawing.Imaging.ImageFormat.Gif);
                    return;
                // EMF is written as a vector image; PNG, GIF and BMP go through the raster dump.
                case ".emf": this.editor.GraphTracer.DumpAsVectorImage(stream);
                    return;
                case ".bmp": this.editor.GraphTracer.DumpAsLasterImage(
                        stream, System.Drawing.Imaging.ImageFormat.Bmp);
                    return;
                case ".xml": SaveWorkingDataAsXmlss(stream);
                    return;
                case ".csv": SaveWorkingDataAsCsv(stream);
                    return;
                // Any other extension, including ".txt", is saved as tab-separated text.
                default: SaveWorkingDataAsText(stream);
                    return;
            }
        }

        private void SaveWorkingDataAsText(Stream stream)
        {
            // The CSV writer also serves plain text by taking a tab as its delimiter.
            using (CsvTrackWriter text = new CsvTrackWriter(stream, '\t'))
                text.Write(this.editor.WorkingTrack);
        }

        private void SaveWorkingDataAsCsv(Stream stream)
        {
            using (CsvTrackWriter csv = new CsvTrackWriter(stream, ','))
                csv.Write(this.editor.WorkingTrack);
        }

        private void SaveWorkingDataAsXmlss(Stream stream)
        {
            using (XmlssTrackWriter xml = new XmlssTrackWriter(stream))
                xml.Write(this.editor.WorkingTrack);
        }

        /// <summary>
        /// The editor is rebuilt rather than updated in place, so the per-editor wiring here has to
        /// match the constructor and Dispose.
        /// </summary>
        private void UpdateEditor(IIvTracerTestSetup setup)
        {
            using (new AutoRef(setup))
            {
                // To release and drop the tracks.
                editor.ConfigurationQueried -= RespondConfiguration;
                editor.ConfigurationSelected -= ApplyConfiguration;
                editor.WaveformMonitor.OperabilityChanged -= ReflectWaveformMonitorOperability;
                editor.EditMenuChangeRequest -= editor_EditMenuChangeRequest;
                // The old editor is disposed before its replacement is shown, which releases the
                // tracks it held.
                this.editor.Dispose();

                this.editor = CreateEditor(setup, this.bMeasTimeFactor);
                // SetUI adds the new control, and the panel's ControlAdded handler then disposes
                // the previous one.
                this.gui.SetUI(editor.UI);

                editor.SetItemizer(this.itemizer);
                editor.SetMessenger(this.messenger);
                // The sinks are set before RecallLastTrack, so anything it reports through them
                // reaches the current itemizer and messenger.
                this.editor.RecallLastTrack();

                this.editor.ConfigurationQueried += RespondConfiguration;
                this.editor.ConfigurationSelected += ApplyConfiguration;
                this.editor.WaveformMonitor.OperabilityChanged += ReflectWaveformMonitorOperability;
                this.editor.EditMenuChangeRequest += editor_EditMenuChangeRequest;
            }
            // The option menu is resynchronised because the new editor's operabilities and
            // AcquireAllData may differ from the old editor's.
            SyncOptionOperabilities();

            this.onSetupChanged(this, EventArgs.Empty);
        }

        private void RespondConfiguration(object sender, ConfigurationQueryEventArgs args)
        {
            try
            {
                // Handlers append their maps to the query's list; a failure in the fixture is
                // reported rather than thrown back into the editor.
                args.Maps.AddRange(this.fixture.QueryConfigurationMaps());
            }
            catch (NlsException nls)
            {
                this.messenger.Notify(nls);
            }
            catch (ApplicationException app)
            {
                this.messenger.Notify(app);
            }
            catch (SystemException sys)
            {
                this.messenger.Notify(sys);
            }
            catch (Exception e)
            {
                this.messenger.Notify(e);
            }
        }

        private void ApplyConfiguration(object sender, ConfigurationEventArgs args)
        {
            try
            {
                // The inner finally restores the cursor before the outer catches report a failure,
                // so messages do not appear under the wait cursor.
                Cursor.Current = Cursors.WaitCursor;
                try
                {
                    this.fixture.ApplyConfiguration(args.Key);
                    // Once the fixture has applied the configuration, its Setup is read again and
                    // the editor is rebuilt over it.
                    UpdateEditor(this.fixture.Setup as IIvTracerTestSetup);
                }
                finally
                {
                    Cursor.Current = Cursors.Default;
                }
            }
            catch (NlsException nls)
            {
                this.messenger.Notify(nls);
            }
            catch (ApplicationException app)
            {
                this.messenger.Notify(app);
            }
            catch (SystemException sys)
            {
                this.messenger.Notify(sys);
            }
            catch (Exception e)
            {
                this.messenger.Notify(e);
            }
        }

        private void SerializeGraphicTraits(Stream stream)
        {
            // The buffer is sized by the stream's full Length and filled from the stream's current
            // position before being handed to the fixture.
            byte[] c = new byte[stream.Length];
            stream.Read(c, 0, c.Length);
            this.fixture.StoreGraphicTraits(c);
        }

        private void DeserializeGraphicTraits(Stream stream)
        {
            // Copies the fixture's stored bytes into the stream the controller supplies.
            byte[] c = this.fixture.RecallGraphicTraits();
            stream.Write(c, 0, c.Length);
        }

        #region Option Settings...

        private OptionalOperation CreateOptionalOperation(MenuItem option)
        {
            OptionalOperation f = new OptionalOperation(option);
            f.WaveformMonitor += ApplyWaveformMonitorOption;
            f.BinomialOperation1 += ApplyBinomialOperation1Option;
            f.BinomialOperation2 += ApplyBinomialOperation2Option;
            f.BinomialOperation3 += ApplyBinomialOperation3Option;
            f.BinomialOperation4 += ApplyBinomialOperation4Option;
            f.BinomialOperation5 += ApplyBinomialOperation5Option;
            f.BinomialOperation6 += ApplyBinomialOperation6Option;
            f.TransformToFixedRange += ApplyTransformToFixedRangeOption;
            f.AcquireAllDataOfSetup += ApplyAquireAllDataOfSetupOption;
            f.AcquireAllDataAsDefault += ApplyAquireAllDataAsDefaultOption;

            return f;
        }

        private void SyncOptionOperabilities()
        {
            this.option.WaveformMonitorOperable
                = this.editor.WaveformMonitor.Operable;

            // Arithmetics index i maps to binomial operation i+1, e.g. o[2] drives operation 3; a
            // shorter array leaves later flags unchanged, and entries past index 5 are ignored.
            Boolean[] o = this.editor.Arithmetics.GetOperabilities();
            for (int i = 0; i < o.Length; i++)
            {
                switch (i)
                {
                case 0: this.option.BinomialOperation1Operable = o[0];
                    break;
                case 1: this.option.BinomialOperation2Operable = o[1];
                    break;
                case 2: this.option.BinomialOperation3Operable = o[2];
                    break;
                case 3: this.option.BinomialOperation4Operable = o[3];
                    break;
                case 4: this.option.BinomialOperation5Operable = o[4];
                    break;
                case 5: this.option.BinomialOperation6Operable = o[5];
                    break;
                }
            }

            // These two switches come from the application options and the one between them from
            // the editor, matching where each Apply handler writes it back.
            this.option.TransformToFixedRangeSwitch
                = this.options.TracerTestOptions.TransformToFixedRange;

            this.option.AcquireAllDataOfSetupSwitch =
                this.editor.AcquireAllData;

            this.option.AcquireAllDataAsDefaultSwitch
                = this.options.TracerTestOptions.AcquireAllDataAsDefault;
        }

        private void ReflectWaveformMonitorOperability(object sender, EventArgs args)
        {
            // Carries editor state to the menu; ApplyWaveformMonitorOption below carries the
            // menu's value the other way.
            this.option.WaveformMonitorOperable
                = this.editor.WaveformMonitor.Operable;
        }

        private void ApplyWaveformMonitorOption(object sender, EventArgs args)
        {
            this.editor.WaveformMonitor.Operable
                = this.option.WaveformMonitorOperable;
        }

        private void ApplyBinomialOperation1Option(object sender, EventArgs args)
        {
            // Menu operation N maps to arithmetic index N-1, here 1 to 0.
            this.editor.Arithmetics.SetOperability(
                0, this.option.BinomialOperation1Operable);
        }

        private void ApplyBinomialOperation2Option(object sender, EventArgs args)
        {
            this.editor.Arithmetics.SetOperability(
                1, this.option.BinomialOperation2Operable);
        }

        private void ApplyBinomialOperation3Option(object sender, EventArgs args)
        {
            this.editor.Arithmetics.SetOperability(
                2, this.option.BinomialOperation3Operable);
        }

        private void ApplyBinomialOperation4Option(object sender, EventArgs args)
        {
            this.editor.Arithmetics.SetOperability(
                3, this.option.BinomialOperation4Operable);
        }

        private void ApplyBinomialOperation5Option(object sender, EventArgs args)
        {
            this.editor.Arithmetics.SetOperability(
                4, this.option.BinomialOperation5Operable);
        }

        private void ApplyBinomialOperation6Option(object sender, EventArgs args)
        {
            this.editor.Arithmetics.SetOperability(
                5, this.option.BinomialOperation6Operable);
        }

        private void ApplyTransformToFixedRangeOption(object sender, EventArgs args)
        {
            // Written to the application options rather than the editor, so the choice survives
            // editor rebuilds.
            this.options.TracerTestOptions.TransformToFixedRange
                = this.option.TransformToFixedRangeSwitch;
        }

        private void ApplyAquireAllDataOfSetupOption(object sender, EventArgs args)
        {
            this.editor.AcquireAllData = this.option.AcquireAllDataOfSetupSwitch;
        }

        private void ApplyAquireAllDataAsDefaultOption(object sender, EventArgs args)
        {
            this.options.TracerTestOptions.AcquireAllDataAsDefault
                = this.option.AcquireAllDataAsDefaultSwitch;
        }

        #endregion

        private static ISetupEditor CreateEditor(IIvTracerTestSetup setup, bool bMeasTimeFactor)
        {
            // Each editor gets a new FocusReactiveIvTraceSetupUI, so SetUI receives a fresh
            // control on every rebuild.
            return new IvTraceSetupEditor(setup, new FocusReactiveIvTraceSetupUI(), bMeasTimeFactor);
        }

        private static void PresetGraphicTraits(TracerTestSetupCoordinator x)
        {
            // The static controller is reset and pointed at this instance's fixture-backed
            // serialize and deserialize methods before AsyncDeserialize starts loading traits.
            GraphicTraitsController.ResetSingleton();
            GraphicTraitsController.PresetSerialization(x.SerializeGraphicTraits);
            GraphicTraitsController.PresetDeserialization(x.DeserializeGraphicTraits);

            GraphicTraitsController.AsyncDeserialize();
        }

        private static void Fallback(object sender, EventArgs args) { }

        public void SetStatusIndicatorLocationGetter(Func<System.Drawing.Point> method)
        {
            // Only an IvTraceSetupEditor takes the getter; with any other editor the call does
            // nothing.
            IvTraceSetupEditor traceEditor = this.editor as IvTraceSetupEditor;
            if (traceEditor != null)
            {
                traceEditor.SetStatusIndicatorLocationGetter(method);
            }
        }
    }
}
