/*
 * Runs a waveform monitor session on demand: a launcher toggle claims a feature license, opens a
 * monitor dialog, and wires a sampling coordinator and a scope coordinator to it and to each
 * other. The sampling and scope coordinators and the dialog exist together only while a session is
 * open, and most members return early or report false outside a session. Settings are saved with
 * BinaryFormatter when a session ends and restored when one begins, through host-supplied stream
 * callbacks. Saving data or images runs on a worker thread while a modal wait indicator blocks the
 * UI.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Drawing.Imaging;
    using System.IO;
    using System.Windows.Forms;
    using global::Agilent.B1500.DataModels;
    using global::Agilent.B1500.GuiModels;
    using global::Agilent.B1500.GuiModels.Applications;
    using global::Agilent.B1500.Nls;

    public class WaveformMonitorCoordinator : RetentiveDialogOperation, IWaveformMonitorOperation, IItemizing, IMessaging, IDisposable
    {
        /// <summary>
        /// The launcher's Notify toggles the session. The launcher is enabled at once, and
        /// operabilityChanged starts as an empty handler so raising it never needs a null check.
        /// </summary>
        public WaveformMonitorCoordinator(IWaveformSampler sampler, IToolDialogLauncherUI launcher, Anchoring anchor)
        {
            this.sampler = Typesafe.ThrowForNull<IWaveformSampler>(sampler);
            this.launcher = Typesafe.ThrowForNull<IToolDialogLauncherUI>(launcher);
            this.launcher.Notify += (sender, args) => ToggleOperation();
            this.launcher.Enabled = true;

            this.anchor = Typesafe.ThrowForNull<Anchoring>(anchor);

            this.itemizer = null;
            this.messenger = new DefaultMessenger();

            this.sampling = null;
            this.scopeDialog = null;
            this.scope = null;

            this.operabilityChanged = (sender, args) => { };

            // Fallback is a no-op, so until presets arrive settings are discarded on save, and
            // restore finds an empty stream and does nothing.
            this.serializing = Fallback;
            this.deserializing = Fallback;
        }

        /// <summary>
        /// Hides a visible dialog before disposing it; the coordinator fields are left as they are.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing && this.scopeDialog != null && this.scopeDialog.IsDisposed == false)
            {
                if (this.scopeDialog.Visible) this.scopeDialog.Hide();
                this.scopeDialog.Dispose();
            }
        }

        #region IWaveformMonitorOperation members

        event EventHandler IWaveformMonitorOperation.OperabilityChanged
        {
            add { this.operabilityChanged += value; }
            remove { this.operabilityChanged -= value; }
        }

        /// <summary>
        /// Reads the launcher's checked state, which BeginOperation sets and EndOperation clears.
        /// Assigning true starts a session and false ends it.
        /// </summary>
        bool IWaveformMonitorOperation.Operable
        {
            get { return this.launcher.Checked; }
            set { if (value) this.BeginOperation(); else this.EndOperation(); }
        }

        public void Dispose()
        {
            this.Dispose(true);
        }

        public void SetItemizer(IItemizer itemizer)
        {
            this.itemizer = itemizer;
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
        }

        /// <summary>
        /// Refreshes the monitorable channel list from the sampling side and loads it into the
        /// scope. It returns false when no session is open.
        /// </summary>
        public bool SyncToChannels()
        {
            if (this.sampling == null || this.scope == null) return false;

            this.scope.Charge(this.sampling.UpdateMonitorables());
            return true;
        }

        public void ApplyGraphicTraits()
        {
            if (this.scope == null) return;
            this.scope.ApplyGraphicTraits();
        }

        /// <summary>
        /// Delegates to the sampler directly, so it works with or without an open session.
        /// </summary>
        public KeyValuePair<int, int> Address()
        {
            return this.sampler.Common.DirectSampling.Address();
        }

        /// <summary>
        /// The scope first takes the sampler's common settings through Sight. Drawing happens only
        /// if the sampling test passes, otherwise false is returned with nothing traced.
        /// </summary>
        public bool Trace()
        {
            if (this.sampling == null || this.scope == null) return false;

            this.scope.Sight(this.sampler.Common);
            if (this.sampling.TestSampling() == false) return false;

            this.scope.Trace();
            return true;
        }

        bool IWaveformMonitorOperation.UpdateSampling()
        {
            if (this.sampling == null) return false;

            this.sampling.UpdateSampling();
            return true;
        }

        /// <summary>
        /// A null callback restores the no-op Fallback, so serializing is never null.
        /// </summary>
        void IWaveformMonitorOperation.PresetSerialization(SerializableTraits.Streaming streaming)
        {
            this.serializing = streaming == null ? new SerializableTraits.Streaming(Fallback) : streaming;
        }

        void IWaveformMonitorOperation.PresetDeserialization(SerializableTraits.Streaming streaming)
        {
            this.deserializing = streaming == null ? new SerializableTraits.Streaming(Fallback) : streaming;
        }

        public void Serialize()
        {
            this.SerializeSetting();
        }

        public void Deserialize()
        {
            this.DeserializeSetting();
        }

        #endregion

        /// <summary>
        /// The scope is chained only while a session exists, so retentive handling of the chain
        /// skips it when closed.
        /// </summary>
        protected override IList<IRetentiveOperation> ChainOperations()
        {
            IList<IRetentiveOperation> operations = new List<IRetentiveOperation>();

            if (this.scope != null) operations.Add(this.scope);

            return operations;
        }

        protected override Form GetOperatingDialog()
        {
            return this.scopeDialog;
        }

        protected override void EndOperatingDialog()
        {
            this.EndOperation();
        }

        #region Sampling handling methods.

        /// <summary>
        /// BeginOperation returns false when a dialog is already open (or the license claim fails),
        /// and then EndOperation runs. A second Notify therefore closes an open monitor.
        /// EndOperation always returns false, so the result is true only when a session was just
        /// opened.
        /// </summary>
        private bool ToggleOperation()
        {
            return this.BeginOperation() || this.EndOperation();
        }

        /// <summary>
        /// The license is claimed first; on failure the error is shown and OperabilityChanged is
        /// still raised so listeners re-read Operable, which stays unchecked. The dialog is built
        /// before the coordinators because they take its Sampling and Scope parts, and sampling is
        /// built before scope because scope takes its Monitorables. Settings are restored last
        /// because RestoreSetting needs both coordinators in place.
        /// </summary>
        private bool BeginOperation()
        {
            try
            {
                this.sampler.Common.DirectSampling.ClaimFeatureLicense();
            }
            catch (NlsException e)
            {
                this.messenger.Notify(e);
                this.operabilityChanged(this, EventArgs.Empty);

                return false;
            }

            if (this.scopeDialog != null) return false;

            this.launcher.Checked = true;

            this.scopeDialog = this.CreateScopeDialog();

            this.sampling = new WaveformSamplingCoordinator(this.sampler, this.scopeDialog.Sampling);
            this.sampling.SetItemizer(this.itemizer);
            this.sampling.SetMessenger(this.messenger);
            this.sampling.Storing += this.Store;
            this.sampling.MappingChanged += (sender, args) => this.scope.Trace();
            this.sampling.SamplerEnabled += this.AdjustDomainNorm;

            this.scope = new WaveformScopeCoordinator(this.sampling.Monitorables, this.scopeDialog.Scope);
            this.scope.SetItemizer(this.itemizer);
            this.scope.SetMessenger(this.messenger);
            this.scope.Reading += this.Read;
            this.scope.Scaling += this.Scale;
            this.scope.AutoScaleChanged += this.DataTraitsAssertValueChange;
            this.scope.AutoTimingChanged += this.CommonAssertValueChange;

            // GetStatusIndicatorLocation must be assigned before this point, since
            // PlaceScopeDialog calls it.
            this.launcher.Show<WaveformMonitorDialog>(this.scopeDialog, this.PlaceScopeDialog());

            this.sampler.Enable();

            this.operabilityChanged(this, EventArgs.Empty);

            this.DeserializeSetting();

            return true;
        }

        /// <summary>
        /// Settings are saved before anything is torn down, because SaveSetting needs scope and
        /// sampling. Nulling scopeDialog lets the next BeginOperation open a new session.
        /// </summary>
        private bool EndOperation()
        {
            if (this.scopeDialog == null) return false;

            this.SerializeSetting();

            this.sampler.Disable();

            this.scopeDialog.Dispose();
            this.scopeDialog = null;
            this.scope = null;
            this.sampling = null;

            this.launcher.Checked = false;

            this.operabilityChanged(this, EventArgs.Empty);

            return false;
        }

        /// <summary>
        /// Closing the dialog ends the session. The time-scale handlers check scope for null, while
        /// the data-scale handlers call sampling directly.
        /// </summary>
        private WaveformMonitorDialog CreateScopeDialog()
        {
            WaveformMonitorDialog dialog = new WaveformMonitorDialog();

            dialog.FormClosed += (sender, args) => this.EndOperation();
            dialog.SavingSetting += (sender, args) => this.SerializeSetting();
            dialog.TimeAutoScaleChanged += (sender, args) => { if (this.scope != null) this.scope.SetTimeAutoScale(dialog.TimeAutoScale); };
            dialog.TimeScalingOptionChanged += (sender, args) => { if (this.scope != null) this.scope.SetTimeScalingOption(dialog.TimeScalingOption); };
            dialog.DataAutoScaleEnableAll += (sender, args) => this.sampling.DataAutoScaleEnableAll();
            dialog.DataAutoScaleDisableAll += (sender, args) => this.sampling.DataAutoScaleDisableAll();
            dialog.DataScalingOptionChanged += (sender, args) => this.sampling.SetScalingOption(dialog.DataScalingOption);
            dialog.ScopingTimeScale += (sender, args) => { if (this.scope != null) this.scope.StartDomainScoping(); };

            return dialog;
        }

        /// <summary>
        /// Fills the screen area from the anchor's bottom-left corner down to the status indicator,
        /// at the anchor's width. For example, an anchor 400 wide and 100 high whose origin maps to
        /// (50,200) gives a top-left corner of (50,300); with the indicator at Y 900 the bounds are
        /// 400 by 600.
        /// </summary>
        private Rectangle PlaceScopeDialog()
        {
            Size size = this.anchor().Bounds.Size;

            Point indicator = this.GetStatusIndicatorLocation();
            Point rooftop = this.anchor().PointToScreen(new Point(0, size.Height));
            Rectangle dialogBounds = new Rectangle(rooftop, new Size(size.Width, indicator.Y - rooftop.Y));

            return dialogBounds;
        }

        private void Read(object sender, GenericEventArgs<int> args)
        {
            if (this.sampling == null) return;

            this.sampling.Read(args.Value);
        }

        private void Scale(object sender, GenericEventArgs<int> args)
        {
            if (this.sampling == null) return;

            this.sampling.Scale(args.Value);
        }

        private void DataTraitsAssertValueChange(object sender, EventArgs args)
        {
            if (this.sampling == null) return;

            this.sampling.DataTraitsAssertValueChange();
        }

        /// <summary>
        /// The scope's own TimeAutoScale is copied back to the dialog so its control matches after
        /// auto timing changes.
        /// </summary>
        private void CommonAssertValueChange(object sender, EventArgs args)
        {
            if (this.sampling != null) this.sampling.CommonAssertValueChange();
            if (this.scope != null)
            {
                this.scopeDialog.TimeAutoScale = this.scope.TimeAutoScale;
            }
        }

        /// <summary>
        /// The marker goes to the aperture midpoint, delay + aperture/2, and the domain norm is
        /// adjusted twice: first to delay + aperture, then to half that. With a delay of 10 and an
        /// aperture of 20, the marker is at 20 and the norm is set to 30 and then to 15.
        /// </summary>
        private void AdjustDomainNorm(object sender, EventArgs args)
        {
            if (this.scope == null) return;

            IQualifiedDouble skewDelay = this.sampler.Common.ActualApertureDelay;
            IQualifiedDouble apertureTime = this.sampler.Common.ApertureTime;

            IQualifiedDouble aperatureHalf = Typesafe.Clone(skewDelay);
            aperatureHalf.Value += apertureTime.Value / 2;
            this.scope.AdjustMarker(aperatureHalf);

            IQualifiedDouble aperatureEnd = Typesafe.Clone(skewDelay);
            aperatureEnd.Value += apertureTime.Value;
            this.scope.AdjustDomainNorm(aperatureEnd);

            aperatureEnd.Value /= 2;
            this.scope.AdjustDomainNorm(aperatureEnd);
        }

        #endregion

        /// <summary>
        /// The signature of the worker routine that Store runs asynchronously.
        /// </summary>
        private delegate void FileOperation(IWaitIndicator indicator, string path);

        /// <summary>
        /// The worker runs Store(indicator, path) through BeginInvoke while ShowDialog blocks here
        /// until the worker calls indicator.End. EndInvoke rethrows any exception from the worker,
        /// which is reported and cancels the request through args.Cancel.
        /// </summary>
        private void Store(object sender, FileOp.EventArgs args)
        {
            try
            {
                IWaitIndicator indicator = new WaitIndicatorForm();
                FileOperation procedure = this.Store;
                IAsyncResult ar = procedure.BeginInvoke(indicator, args.Path, null, procedure);
                indicator.ShowDialog();
                ar.AsyncWaitHandle.WaitOne();
                procedure.EndInvoke(ar);
            }
            catch (NlsException e)
            {
                this.messenger.Notify(e);
                args.Cancel = true;
            }
            catch (ApplicationException e)
            {
                this.messenger.Notify(e);
                args.Cancel = true;
            }
            catch (SystemException e)
            {
                this.messenger.Notify(e);
                args.Cancel = true;
            }
            catch (Exception e)
            {
                this.messenger.Notify(e);
                args.Cancel = true;
            }
        }

        /// <summary>
        /// The finally block closes the wait indicator even when saving throws; otherwise the modal
        /// ShowDialog in the caller would never return.
        /// </summary>
        private void Store(IWaitIndicator indicator, string path)
        {
            try
            {
                this.Store(path);
            }
            finally
            {
                indicator.End();
            }
        }

        /// <summary>
        /// Chooses the output by file extension, matched exactly and case-sensitively, so ".PNG",
        /// an unknown extension or none at all falls through to plain text. Images come from the
        /// scope and data from the sampling coordinator.
        /// </summary>
        private void Store(string path)
        {
            string suffix = global::System.IO.Path.GetExtension(path);
            switch (suffix)
            {
                case ".png":  // PNG image.
                    this.scope.DumpAsLasterImage(File.Open(path, FileMode.Create, FileAccess.Write), ImageFormat.Png);
                    return;

                case ".gif":  // GIF image.
                    this.scope.DumpAsLasterImage(File.Open(path, FileMode.Create, FileAccess.Write), ImageFormat.Gif);
                    return;

                case ".emf":  // Enhanced metafile format image.
                    this.scope.DumpAsVectorImage(File.Open(path, FileMode.Create, FileAccess.Write));
                    return;

                case ".bmp":  // BMP image.
                    this.scope.DumpAsLasterImage(File.Open(path, FileMode.Create, FileAccess.Write), ImageFormat.Bmp);
                    return;

                case ".xml":
                    this.sampling.DumpAsXmlss(File.Open(path, FileMode.Create, FileAccess.Write));
                    return;

                case ".csv":  // Plain CSV text.
                    this.sampling.DumpAsCsv(File.Open(path, FileMode.Create, FileAccess.Write));
                    return;
            }

            this.sampling.DumpAsText(File.Open(path, FileMode.Create, FileAccess.Write));
        }

        /// <summary>
        /// Nothing is written when no session is open. The position is rewound so the serializing
        /// callback reads the traits from the start.
        /// </summary>
        private void SerializeSetting()
        {
            WaveformMonitorTraits traits = this.SaveSetting();
            if (traits == null) return;

            using (Stream stream = new MemoryStream())
            {
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Serialize(stream, traits);
                stream.Position = 0;
                this.serializing(stream);
            }
        }

        /// <summary>
        /// The deserializing callback is expected to fill the stream; an empty stream means nothing
        /// was stored. Any read or cast failure is swallowed, leaving the current settings in
        /// place.
        /// </summary>
        private void DeserializeSetting()
        {
            using (Stream stream = new MemoryStream())
            {
                this.deserializing(stream);
                if (stream.Length == 0) return;

                stream.Position = 0;
                try
                {
                    this.RestoreSetting((WaveformMonitorTraits)new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter().Deserialize(stream));
                }
                catch { }
            }
        }

        private WaveformMonitorTraits SaveSetting()
        {
            if (this.scope == null || this.sampling == null) return null;

            WaveformMonitorTraits traits = new WaveformMonitorTraits();
            this.scope.SaveTo(traits.Domain);
            this.sampling.SaveTo(traits);

            return traits;
        }

        /// <summary>
        /// Sampling is restored before the scope domain, and Sight then reapplies the sampler's
        /// common settings. The dialog's scaling controls are set from the restored domain, and a
        /// failed Trace is ignored so a restore still completes.
        /// </summary>
        private void RestoreSetting(WaveformMonitorTraits traits)
        {
            if (this.scope == null || this.sampling == null) return;

            this.sampling.RestoreFrom(traits);
            this.scope.RestoreFrom(traits.Domain);
            this.scope.Sight(this.sampler.Common);

            this.scopeDialog.TimeAutoScale = traits.Domain.AutoTimeScale;
            this.scopeDialog.TimeScalingOption = traits.Domain.TimeScalingOption;
            this.scopeDialog.DataScalingOption = traits.Domain.DataScalingOption;
            try
            {
                this.scope.Trace();
            }
            catch { }
        }

        private static void Fallback(Stream stream)
        {
        }

        private event EventHandler operabilityChanged;

        private readonly IWaveformSampler sampler;
        private readonly IToolDialogLauncherUI launcher;

        private readonly Anchoring anchor;

        private IItemizer itemizer;
        private IMessenger messenger;

        /// <summary>
        /// These three are non-null together only between BeginOperation and EndOperation.
        /// </summary>
        private WaveformSamplingCoordinator sampling;
        private WaveformMonitorDialog scopeDialog;
        private WaveformScopeCoordinator scope;

        private SerializableTraits.Streaming serializing;
        private SerializableTraits.Streaming deserializing;

        /// <summary>
        /// Supplies the control whose on-screen bounds fix where the monitor dialog is placed.
        /// </summary>
        public delegate IAnchorUI Anchoring();
        public Func<Point> GetStatusIndicatorLocation { get; set; }
    }
}
