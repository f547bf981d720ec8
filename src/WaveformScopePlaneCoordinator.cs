/*
 * Ties the time axis of a waveform scope to a graph scene. It hooks the plane layer's render and
 * mouse events and draws the grid frame and two time labels through a renderer. Pressing or
 * double-clicking either label opens a small dialog whose numeric proxies feed SetDomainOffset and
 * SetDomainNorm; these update the mapper's domain and raise DomainChanged. At most one dialog is
 * open at a time. Label text and hit areas are cached in the renderer and refresh only when
 * PreprocessRendering runs again.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.Nls;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class WaveformScopePlaneCoordinator : RetentiveDialogOperation, IMessaging, IDisposable
    {
        private readonly GraphScene scene;
        private readonly WaveformScopeMapper mapper;
        private readonly GraphPlaneLayer layer;
        private readonly WaveformScopePlaneRenderer renderer;

        private IMessenger messenger;
        private WaveformScopePlaneTimeDialog scopingDialog;
        public event EventHandler DomainChanged;

        public WaveformScopePlaneCoordinator(GraphScene scene)
        {
            this.scene = scene.ThrowForNull();
            // The mapper is sized from the scene once, here.
            this.mapper = new WaveformScopeMapper(this.scene.Size);

            // The layer found for GraphPlaneLayer is cast directly. Its Rendering and MouseInput
            // events drive drawing and the label hit tests.
            this.layer = (GraphPlaneLayer)(this.scene.GetLayer(typeof(GraphPlaneLayer)));
            this.layer.Rendering += new GraphLayerRenderEventHandler(Render);
            this.layer.MouseInput += new GraphLayerMouseEventHandler(ProcessMouseOperation);
            // This Graphics is used only to measure the initial label text. The renderer does not
            // keep it, so disposing it right after construction leaves nothing dangling.
            using (Graphics graphics = layer.CreateGraphics())
                this.renderer = new WaveformScopePlaneRenderer(this.mapper, graphics);

            // The messenger is copied into the dialog's coordinators only when a dialog is
            // created. A later SetMessenger does not reach a dialog that is already open.
            this.messenger = new DefaultMessenger();
            this.scopingDialog = null;
            // An empty subscriber lets DomainChanged be raised without a null check.
            DomainChanged += delegate(Object sender, EventArgs args) { return; };
        }

        /// <summary>
        /// Closes any open dialog before unhooking. Removing a fresh delegate instance works
        /// because delegates compare equal by target and method.
        /// </summary>
        protected virtual void Dispose(Boolean disposing)
        {
            if (disposing == true)
            {
                EndScopingOperation();
                this.layer.Rendering -= new GraphLayerRenderEventHandler(Render);
                this.layer.MouseInput -= new GraphLayerMouseEventHandler(ProcessMouseOperation);
            }
        }

        public WaveformScopeMapper Mapper
        {
            get { return this.mapper; }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
        }

        public void PreprocessRendering(Graphics graphics)
        {
            this.renderer.PreprocessRendering(mapper, graphics);
        }

        public void StartDomainScoping()
        {
            // Opens the dialog at the norm label's top-left corner and replaces any dialog already
            // open.
            StartManualScoping(renderer.ClipDomainNorm().Location, CreateDomainNormProxy(), CreateDomainOffsetProxy());
        }

        public void AdjustDomainOffset(IQualifiedDouble value)
        {
            SetDomainOffset(value.ThrowForNull());
        }

        public void AdjustDomainNorm(IQualifiedDouble value)
        {
            SetDomainNorm(value.ThrowForNull());
        }

        public void SetDomainAutoScale(bool value)
        {
            this.mapper.Domain.AutoScale = value;
            DomainChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pushes current values into an open dialog's proxies and copies the autoscale flag back
        /// into the dialog. It does nothing when no dialog is open. The "as" cast gives null for
        /// proxies that are not INumericProxyManip, and the helper skips those.
        /// </summary>
        public void AssertValueChange()
        {
            if (this.scopingDialog != null)
            {
                AssertValueChange(this.scopingDialog.Boundary.NormCoordinator.Proxy as INumericProxyManip);
                AssertValueChange(this.scopingDialog.Boundary.OffsetCoordinator.Proxy as INumericProxyManip);
                this.scopingDialog.Boundary.AutoScale = this.mapper.Domain.AutoScale;
            }
        }

        public void SetTimeScalingOption(ScalingOption value)
        {
            // Raises no DomainChanged. The option only changes how later Expand calls treat the
            // offset.
            this.mapper.Domain.ScalingOption = value;
        }

        protected override Form GetOperatingDialog()
        {
            // Returns null while no dialog is open.
            return this.scopingDialog;
        }

        protected override void EndOperatingDialog()
        {
            EndScopingOperation();
        }

        //
        // RENDERER
        //
        private void Render(Object sender, GraphLayerRenderEventArgs args)
        {
            this.renderer.Render(args.Graphics);
        }

        //
        // Mouse Operation
        //
        private void ProcessMouseOperation(Object sender, GraphLayerMouseEventArgs args)
        {
            // Process returns false on every path, so mouse events are never marked handled here.
            args.Handled = Process(args.Args);
        }

        //
        // PROCESSOR
        //
        private bool Process(MouseTrackedEventArgs args)
        {
            switch (args.State)
            {
                case MouseTrackState.MouseDoubleClicked:
                case MouseTrackState.Down:
                    // Both a double-click and a press can open the dialog. Returning false leaves the
                    // mouse event unhandled so other layers still see it.
                    if (args.LeftButton == true) StartDomainScoping(args.Location);
                    return false;

                case MouseTrackState.Up:
                    // Releasing the left button away from both labels closes an open dialog.
                    if (args.LeftButton == true && renderer.DomainOffsetAt(args.Location) == false && renderer.DomainNormAt(args.Location) == false) EndScopingOperation();
                    return false;
            }
            return false;
        }

        //
        // Scoping Channel
        //
        private bool StartDomainScoping(Point location)
        {
            // A hit on either label opens the same dialog with both proxies, placed at the click
            // point. Process ignores the returned flag.
            if (renderer.DomainOffsetAt(location) == true)
            {
                StartManualScoping(location, CreateDomainNormProxy(), CreateDomainOffsetProxy());
                return true;
            }
            if (renderer.DomainNormAt(location) == true)
            {
                StartManualScoping(location, CreateDomainNormProxy(), CreateDomainOffsetProxy());
                return true;
            }
            return false;
        }

        private void StartManualScoping(PointF location, INumericProxy normProxy, INumericProxy offsetProxy)
        {
            // The current dialog is closed first; otherwise the null guard in
            // BeginScopingOperation would keep the old dialog and ignore the new location.
            EndScopingOperation();
            BeginScopingOperation(Point.Round(location), normProxy, offsetProxy);
        }

        private void BeginScopingOperation(Point location, INumericProxy normProxy, INumericProxy offsetProxy)
        {
            // Guards against creating a second dialog while one is still held.
            if (this.scopingDialog != null) return;
            this.scopingDialog = new WaveformScopePlaneTimeDialog();
            this.scopingDialog.Boundary.NormCoordinator.Messenger = this.messenger;
            this.scopingDialog.Boundary.OffsetCoordinator.Messenger = this.messenger;
            this.scopingDialog.Boundary.NormCoordinator.Proxy = normProxy;
            this.scopingDialog.Boundary.OffsetCoordinator.Proxy = offsetProxy;
            this.scopingDialog.Boundary.AutoScale = this.mapper.Domain.AutoScale;
            // The autoscale checkbox in the dialog writes straight into the mapper's domain and
            // announces the change.
            this.scopingDialog.Boundary.AutoScaleChanged += delegate(Object sender, EventArgs args)
            {
                mapper.Domain.AutoScale = scopingDialog.Boundary.AutoScale;
                DomainChanged(this, EventArgs.Empty);
            };
            // Centres the dialog horizontally on the click and lifts it three quarters of its
            // height above it. For example, a 200×120 dialog clicked at (300,400) gets client
            // point (200,310), which is then converted to screen coordinates.
            this.scopingDialog.Location = this.scene.PointToScreen(new Point(location.X - this.scopingDialog.Width / 2, location.Y - 3 * this.scopingDialog.Height / 4));
            // A dialog closed by the user is also released and cleared, so the next click can open
            // a new one.
            this.scopingDialog.FormClosed += delegate(Object sender, FormClosedEventArgs args)
            {
                EndScopingOperation();
            };
            // Shown modeless, owned by the scene's form.
            this.scopingDialog.Show(this.scene.FindOwnerForm());
        }

        private void EndScopingOperation()
        {
            // Repeated calls are harmless because the field is null after the first call.
            if (this.scopingDialog == null) return;
            this.scopingDialog.Hide();
            this.scopingDialog.Dispose();
            this.scopingDialog = null;
        }

        //
        // Qualifying
        //
        private INumericProxy CreateDomainOffsetProxy()
        {
            // The getter re-reads the mapper on every call, so the dialog sees the current offset,
            // qualified with resolution ratio × norm. The unit text is always PhysicalUnit.Time,
            // not mapper.DomainUnit.
            return new NumericProxy(
                SetDomainOffset,
                delegate() { return this.mapper.Domain.QualifyOffset(); },
                null,
                null,
                null,
                delegate() { return PhysicalUnit.Time.ToString(); }
            );
        }

        private INumericProxy CreateDomainNormProxy()
        {
            // Same shape as the offset proxy, but reads the norm, which carries the offset's
            // qualification with the norm value swapped in.
            return new NumericProxy(
                SetDomainNorm,
                delegate() { return this.mapper.Domain.QualifyNorm(); },
                null,
                null,
                null,
                delegate() { return PhysicalUnit.Time.ToString(); }
            );
        }

        //
        // Mutation
        //
        private void SetDomainOffset(IQualifiedDouble value)
        {
            // Writes the raw value into the existing offset object without requalifying it.
            this.mapper.Domain.Offset = value.Value;
            DomainChanged(this, EventArgs.Empty);
        }

        private void SetDomainNorm(IQualifiedDouble value)
        {
            // Expand regulates the new norm and, under AboutZero scaling, scales the offset to
            // keep its ratio to the norm.
            this.mapper.Domain.Expand(value.Value);
            DomainChanged(this, EventArgs.Empty);
        }

        //
        // MISCELLANEOUS
        //
        private void AssertValueChange(INumericProxyManip proxy)
        {
            if (proxy == null) return;
            proxy.AssertValueChange();
        }
    }
}
