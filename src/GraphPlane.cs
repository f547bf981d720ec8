/*
 * Keeps a graph plane's axis settings, its coordinate mapper and its drawn frame in step, and lets
 * the user retype an axis bound by clicking on its label. GraphPlaneCoordinator listens to the
 * plane's setting and scale change events, refreshes the mapper and raises MapperChanged. It also
 * listens to the Rendering and MouseInput events that GraphPlaneLayer raises from its Render and
 * Process overrides. A left-button press on a min, max or division label opens one
 * AxisRangeBoundaryDialog whose numeric proxy clamps each typed value and applies it through the
 * plane's Zoom. GraphPlaneRenderer caches the title, frame paths and axis renderers; PreRender
 * rebuilds them before Render draws them.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;
    using System.Drawing;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;
    using Agilent.B1500.DataModels;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using IRange = Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.IRange<double, double>;

    /// <summary>
    /// Owns the plane and layer subscriptions and at most one open boundary dialog; call Dispose so
    /// those handlers are detached and the dialog is closed.
    /// </summary>
    public class GraphPlaneCoordinator : RetentiveDialogOperation, IMessaging, IDisposable
    {
        /// <summary>
        /// Linear-scale clamp factor that keeps an edited bound from reaching the opposite bound.
        /// With max 10 a new minimum is capped at 8. With max -10 the cap is -10 / 0.8 = -12.5. A
        /// new maximum is held at or above min / 0.8 when min is positive and min * 0.8 otherwise,
        /// so min 8 gives at least 10.
        /// </summary>
        private const double RangeLimitRate = 0.8;
        private IGraphPlane plane;
        private GraphScene scene;
        private GraphMapper mapper;
        private GraphPlaneLayer layer;
        private GraphPlaneRenderer renderer;
        private IMessenger messenger;
        /// <summary>
        /// Null whenever no boundary dialog is open. BeginScopingOperation returns early while it
        /// is set, and EndScopingOperation disposes the dialog and clears the field.
        /// </summary>
        private AxisRangeBoundaryDialog scopingDialog;

        /// <summary>
        /// Starts with the private static Fallback handler, which outside code cannot remove, so
        /// the invocation list is never empty and Invoke needs no null check.
        /// </summary>
        private event EventHandler mapperChanged;

        public GraphPlaneCoordinator(IGraphPlane plane, GraphScene scene)
        {
            Typesafe.ThrowForNull(plane);
            Typesafe.ThrowForNull(scene);

            this.plane = plane;
            // SettingChanged is handled twice: once to refresh the mapper and once to close any
            // open dialog. ScaleChanged only refreshes the mapper, so a scale change leaves an
            // open dialog in place.
            this.plane.SettingChanged += new GraphPlaneChangedEventHandler(ChangeSetting);
            this.plane.SettingChanged += new GraphPlaneChangedEventHandler(EndManualScoping);
            this.plane.ScaleChanged += new GraphPlaneChangedEventHandler(ChangeSetting);

            this.scene = scene;

            // The mapper is sized from the scene's size at construction; the Update calls below
            // change only its axis settings.
            this.mapper = new GraphMapper(this.plane.Setting, this.scene.Size);

            // The scene must already hold a GraphPlaneLayer. The result is cast directly and
            // subscribed to on the next line, so a missing or different layer fails here during
            // construction.
            this.layer = (GraphPlaneLayer)this.scene.GetLayer(typeof(GraphPlaneLayer));
            this.layer.Rendering += new GraphLayerRenderEventHandler(Render);
            this.layer.MouseInput += new GraphLayerMouseEventHandler(ProcessMouseOperation);

            // The layer's Graphics is used while building the title and the axis renderers, for
            // example to measure text.
            this.renderer = new GraphPlaneRenderer(this.plane.Setting, this.plane.Style, this.mapper, this.layer.CreateGraphics());

            this.mapperChanged = new EventHandler(Fallback);

            this.messenger = new DefaultMessenger();
            this.scopingDialog = null;
        }

        /// <summary>
        /// Has an effect only when disposing is true. It closes the dialog first, then removes
        /// every handler the constructor added. Removal with new delegate instances works because
        /// delegates compare equal by target and method. Handlers added through MapperChanged are
        /// not cleared.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!disposing) {
                return;
            }

            this.EndScopingOperation();
            this.plane.SettingChanged -= new GraphPlaneChangedEventHandler(ChangeSetting);
            this.plane.SettingChanged -= new GraphPlaneChangedEventHandler(EndManualScoping);
            this.plane.ScaleChanged -= new GraphPlaneChangedEventHandler(ChangeSetting);

            this.layer.Rendering -= new GraphLayerRenderEventHandler(Render);
            this.layer.MouseInput -= new GraphLayerMouseEventHandler(ProcessMouseOperation);
        }

        /// <summary>
        /// Raised after the mapper changes: by ChangeSetting for every handled item, and by
        /// SetRange only when the range changed and notification was requested.
        /// </summary>
        public event EventHandler MapperChanged
        {
            add
            {
                this.mapperChanged += value;
            }
            remove
            {
                this.mapperChanged -= value;
            }
        }

        public GraphPlaneSetting Plane
        {
            get
            {
                return this.plane.Setting;
            }
        }

        public GraphMapper Mapper
        {
            get
            {
                return this.mapper;
            }
        }

        public GraphPlaneStyleSetting Style
        {
            get
            {
                return this.plane.Style;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Applies only to dialogs opened later, because BeginScopingOperation hands the messenger
        /// to the dialog's field coordinator when the dialog is created. The argument is stored
        /// without a null check.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            this.messenger = messenger;
        }

        /// <summary>
        /// Applies the range to the plane. When the plane reports a change, the whole mapper is
        /// refreshed and MapperChanged is raised if eventNotification is true. The returned flag is
        /// the plane's own change result, so false means neither the mapper nor any listener was
        /// touched.
        /// </summary>
        public bool SetRange(IRange range, bool eventNotification)
        {
            var changed = this.plane.SetRange(range, false);
            if (changed) {
                this.mapper.Update(this.plane.Setting);
            }

            if (changed) {
                if (eventNotification) {
                    var args = new EventArgs();
                    this.mapperChanged.Invoke(this, args);
                }
            }

            return changed;
        }

        /// <summary>
        /// Rebuilds the renderer's cached title, frames and axis geometry from the current setting
        /// and mapper. Call it after the mapper changes and before Render; otherwise both the
        /// drawing and the label hit areas used by StartManualScoping stay at their old positions.
        /// </summary>
        public void PreRender(Graphics graphics)
        {
            this.renderer.PreRender(this.plane.Setting, this.mapper, graphics);
        }

        /// <summary>
        /// Gives the base operation the open boundary dialog, or null when none is open.
        /// EndOperatingDialog closes it through the same path used on plane changes.
        /// </summary>
        protected override Form GetOperatingDialog()
        {
            return this.scopingDialog;
        }

        protected override void EndOperatingDialog()
        {
            EndScopingOperation();
        }

        /// <summary>
        /// For All, the whole mapper is refreshed from the setting. Each axis-specific item updates
        /// only that axis mapper, with either its scale setting or its direction. Every handled
        /// item raises MapperChanged. Any other item throws InvalidOperationException, so a new
        /// GraphPlaneChangedItem value needs its own case here.
        /// </summary>
        private void ChangeSetting(object sender, GraphPlaneChangedEventArgs args)
        {
            switch (args.Item) {
            case GraphPlaneChangedItem.All:
                this.mapper.Update(this.plane.Setting);
                var em0 = new EventArgs();
                this.mapperChanged.Invoke(this, em0);
                break;
            case GraphPlaneChangedItem.HorizontalScaleSetting:
                this.mapper.HorizontalAxisMapper.Update(this.plane.Setting.Horizontal.Setting.ScaleSetting);
                var em1 = new EventArgs();
                this.mapperChanged.Invoke(this, em1);
                break;
            case GraphPlaneChangedItem.HorizontalDirection:
                this.mapper.HorizontalAxisMapper.Update(this.plane.Setting.Horizontal.Setting.Direction);
                var em2 = new EventArgs();
                this.mapperChanged.Invoke(this, em2);
                break;
            case GraphPlaneChangedItem.VerticalScaleSetting:
                this.mapper.VerticalAxisMapper.Update(this.plane.Setting.Vertical.Setting.ScaleSetting);
                var em3 = new EventArgs();
                this.mapperChanged.Invoke(this, em3);
                break;
            case GraphPlaneChangedItem.VerticalDirection:
                this.mapper.VerticalAxisMapper.Update(this.plane.Setting.Vertical.Setting.Direction);
                var em4 = new EventArgs();
                this.mapperChanged.Invoke(this, em4);
                break;
            default:
                throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// A left-button press or double click tries to open a dialog, and the event counts as
        /// handled only when a label was hit. A left-button drag closes any open dialog but still
        /// reports the event as unhandled. Every other state or button returns false.
        /// </summary>
        private bool Process(MouseTrackedEventArgs args)
        {
            switch (args.State) {
            case MouseTrackState.Down:
            case MouseTrackState.MouseDoubleClicked:
                if (args.LeftButton) {
                    return this.StartManualScoping(args.Location);
                }
                return false;
            case MouseTrackState.Dragging:
                if (args.LeftButton) {
                    EndScopingOperation();
                    return false;
                }
                return false;
            default:
                break;
            }

            return false;
        }

        /// <summary>
        /// Tests the horizontal min, max and division labels, then the vertical ones, and the first
        /// hit wins. Division labels are tested only while that axis is linear, so on a log axis a
        /// click there falls through. The dialog title is built from the axis unit's ToString; a
        /// vertical unit text of "A" gives "Vertical Max. [A]".
        /// </summary>
        private bool StartManualScoping(Point location)
        {
            var horizontalUnit = this.plane.Setting.Horizontal.Definition.Unit.ToString();
            var verticalUnit = this.plane.Setting.Vertical.Definition.Unit.ToString();

            if (this.renderer.Horizontal.MinTextAreaContains(location)) {
                var boundary = string.Format("{0} Min. [{1}]", "Horizonal", horizontalUnit);
                this.StartManualScoping(boundary, location, this.CreateHorizontalMinimumProxy());
                return true;
            }
            else if (this.renderer.Horizontal.MaxTextAreaContains(location)) {
                var boundary = string.Format("{0} Max. [{1}]", "Horizonal", horizontalUnit);
                this.StartManualScoping(boundary, location, this.CreateHorizontalMaximumProxy());
                return true;
            }
            else if (this.plane.Setting.Horizontal.Setting.Scale == AxisScale.Linear) {
                if (this.renderer.Horizontal.DivisionTextAreaContains(location)) {
                    var boundary = string.Format("{0} {1}/div.", "Horizonal", horizontalUnit);
                    this.StartManualScoping(boundary, location, this.CreateHorizontalDivisionProxy());
                    return true;
                }
            }

            // Reached when no horizontal label contains the point, including a horizontal log axis
            // where the division test was skipped.
            if (this.renderer.Vertical.MinTextAreaContains(location)) {
                var boundary = string.Format("{0} Min. [{1}]", "Vertical", verticalUnit);
                this.StartManualScoping(boundary, location, this.CreateVerticalMinimumProxy());
                return true;
            }
            else if (this.renderer.Vertical.MaxTextAreaContains(location)) {
                var boundary = string.Format("{0} Max. [{1}]", "Vertical", verticalUnit);
                this.StartManualScoping(boundary, location, this.CreateVerticalMaximumProxy());
                return true;
            }
            else if (this.plane.Setting.Vertical.Setting.Scale == AxisScale.Linear) {
                if (this.renderer.Vertical.DivisionTextAreaContains(location)) {
                    var boundary = string.Format("{0} {1}/div.", "Vertical", verticalUnit);
                    this.StartManualScoping(boundary, location, this.CreateVerticalDivisionProxy());
                    return true;
                }
            }

            return false;
        }

        private void Render(object sender, GraphLayerRenderEventArgs args)
        {
            this.renderer.Render(args.Graphics);
        }

        /// <summary>
        /// The handled flag set here is what GraphPlaneLayer.Process returns to its caller.
        /// </summary>
        private void ProcessMouseOperation(object sender, GraphLayerMouseEventArgs args)
        {
            args.Handled = this.Process(args.Args);
        }

        /// <summary>
        /// Closes any open dialog first, because BeginScopingOperation does nothing while one is
        /// open; this lets a click on a different label replace the current dialog.
        /// </summary>
        private void StartManualScoping(string boundary, Point location, INumericProxy proxy)
        {
            this.EndScopingOperation();
            this.BeginScopingOperation(boundary, location, proxy);
        }

        /// <summary>
        /// Closes the dialog on plane setting changes made outside this class. The bound setters
        /// detach this handler around their own Zoom calls so that a typed edit does not close its
        /// own dialog.
        /// </summary>
        private void EndManualScoping(object sender, GraphPlaneChangedEventArgs args)
        {
            EndScopingOperation();
        }

        /// <summary>
        /// Centers the dialog on the click point, then converts that point to screen coordinates. A
        /// click at (100, 50) with a 200 x 80 dialog gives the scene point (0, 10) before
        /// PointToScreen. The dialog is shown modeless, owned by the scene's owner form.
        /// </summary>
        private void BeginScopingOperation(string boundary, Point location, INumericProxy proxy)
        {
            if (this.scopingDialog != null) {
                return;
            }

            this.scopingDialog = new AxisRangeBoundaryDialog();
            this.scopingDialog.Location = this.scene.PointToScreen(new Point(location.X - this.scopingDialog.Width / 2, location.Y - this.scopingDialog.Height / 2));
            // Clears the field when the user closes the dialog directly, so the next label click
            // can open a new one.
            this.scopingDialog.FormClosed += (sender, args) =>
            {
                this.EndScopingOperation();
            };
            this.scopingDialog.Boundary.BoundaryName = boundary;
            ((ITextFieldCoordinator)this.scopingDialog.Boundary.BoundaryFieldCoordinator).Messenger = this.messenger;
            this.scopingDialog.Boundary.BoundaryFieldCoordinator.Proxy = proxy;

            this.scopingDialog.Show(this.scene.FindOwnerForm());
        }

        /// <summary>
        /// Safe to call again when no dialog is open, so Dispose, plane changes, label clicks,
        /// drags and FormClosed can all call it without checking first.
        /// </summary>
        private void EndScopingOperation()
        {
            if (this.scopingDialog == null) {
                return;
            }

            this.scopingDialog.Hide();
            this.scopingDialog.Dispose();
            this.scopingDialog = null;
        }

        /// <summary>
        /// Each of these six factories binds one bound's setter and getter into the NumericProxy
        /// that the dialog field reads and writes. The remaining four constructor arguments are
        /// null in all of them.
        /// </summary>
        private INumericProxy CreateHorizontalMinimumProxy()
        {
            var setValueMethod = new NumericProxy.SetValueMethod(this.SetHorizontalMinimum);
            var getValueMethod = new NumericProxy.GetValueMethod(this.GetHorizontalMinimum);
            return new NumericProxy(setValueMethod, getValueMethod, null, null, null, null);
        }

        private INumericProxy CreateHorizontalMaximumProxy()
        {
            var setValueMethod = new NumericProxy.SetValueMethod(this.SetHorizontalMaximum);
            var getValueMethod = new NumericProxy.GetValueMethod(this.GetHorizontalMaximum);
            return new NumericProxy(setValueMethod, getValueMethod, null, null, null, null);
        }

        private INumericProxy CreateHorizontalDivisionProxy()
        {
            var setValueMethod = new NumericProxy.SetValueMethod(this.SetHorizontalDivision);
            var getValueMethod = new NumericProxy.GetValueMethod(this.GetHorizontalDivision);
            return new NumericProxy(setValueMethod, getValueMethod, null, null, null, null);
        }

        private INumericProxy CreateVerticalMinimumProxy()
        {
            var setValueMethod = new NumericProxy.SetValueMethod(this.SetVerticalMinimum);
            var getValueMethod = new NumericProxy.GetValueMethod(this.GetVerticalMinimum);
            return new NumericProxy(setValueMethod, getValueMethod, null, null, null, null);
        }

        private INumericProxy CreateVerticalMaximumProxy()
        {
            var setValueMethod = new NumericProxy.SetValueMethod(this.SetVerticalMaximum);
            var getValueMethod = new NumericProxy.GetValueMethod(this.GetVerticalMaximum);
            return new NumericProxy(setValueMethod, getValueMethod, null, null, null, null);
        }

        private INumericProxy CreateVerticalDivisionProxy()
        {
            var setValueMethod = new NumericProxy.SetValueMethod(this.SetVerticalDivision);
            var getValueMethod = new NumericProxy.GetValueMethod(this.GetVerticalDivision);
            return new NumericProxy(setValueMethod, getValueMethod, null, null, null, null);
        }

        /// <summary>
        /// Applies a typed horizontal minimum while keeping the maximum and the vertical range
        /// unchanged. On a linear or unknown scale, the value is capped below the maximum through
        /// RangeLimitRate. On a log scale, the request is passed through AxisScaleSetting.Create
        /// and the adjusted minimum it returns is used, with a one-decade step when that adjustment
        /// would leave the minimum unchanged.
        /// </summary>
        private void SetHorizontalMinimum(IQualifiedDouble value)
        {
            var horizontalAxis = this.plane.Setting.Horizontal.Setting;
            var max = horizontalAxis.ScaleRange.Max;
            // This first clamp is used only by the log branch, since the linear branch replaces
            // it. It caps the request at max, so a value above max starts out as max.
            var previous = new RangeD(Math.Min(value.Value, max), max);
            switch (horizontalAxis.Scale) {
            case AxisScale.Linear:
            default:
                // Example: with max 10, a typed 9 becomes 8 and a typed 3 stays 3. With max 0, max
                // / 0.8 is 0, so the minimum is capped at 0.
                previous = new RangeD(max > 0.0 ? Math.Min(value.Value, max * GraphPlaneCoordinator.RangeLimitRate) : Math.Min(value.Value, max / GraphPlaneCoordinator.RangeLimitRate), max);
                break;
            case AxisScale.Log:
                // Range is the range that AxisScaleSetting.Create derives from the current scale
                // setting and the requested range. The final minimum is taken from it rather than
                // from the typed value.
                var current = AxisScaleSetting.Create(horizontalAxis.ScaleSetting, previous).Range;
                // If the adjusted minimum differs from the request but equals the current minimum,
                // the edit would have no effect, so the request moves one decade toward the typed
                // side. For example, with current min 1e-3, if 5e-4 comes back as 1e-3, the ratio
                // 0.5 is below 1 and 5e-5 is tried. The step is capped at max / 10.
                if ((current.Min != previous.Min) && (current.Min == horizontalAxis.ScaleRange.Min)) {
                    previous = new RangeD(Math.Min((previous.Min / current.Min) < 1.0 ? previous.Min / 10.0 : previous.Min * 10.0, previous.Max / 10.0), previous.Max);
                    current = AxisScaleSetting.Create(horizontalAxis.ScaleSetting, previous).Range;
                }

                // An adjusted minimum at or above the maximum falls back to one decade below max;
                // for max 1e-2 that is 1e-3.
                if (current.Min >= max) {
                    previous = new RangeD(max / 10.0, max);
                    current = AxisScaleSetting.Create(horizontalAxis.ScaleSetting, previous).Range;
                }

                previous = new RangeD(current.Min, max);
                break;
            }

            // EndManualScoping is detached so the plane's own SettingChanged from this Zoom leaves
            // the dialog open. The finally block reattaches it even if Zoom throws.
            this.plane.SettingChanged -= new GraphPlaneChangedEventHandler(EndManualScoping);
            try {
                this.plane.Zoom(previous, this.plane.Setting.Vertical.Setting.ScaleRange);
            }
            finally {
                this.plane.SettingChanged += new GraphPlaneChangedEventHandler(EndManualScoping);
            }
        }

        private IQualifiedDouble GetHorizontalMinimum()
        {
            // Reads the live range, so after a write it returns the bound that Zoom actually
            // applied rather than the typed value.
            return new FullScaleQualifiedDouble(this.plane.Setting.Horizontal.Setting.ScaleRange.Min);
        }

        /// <summary>
        /// Mirrors SetHorizontalMinimum for the maximum, keeping the minimum and the vertical
        /// range. Linear example: with min 8, a typed 9 becomes 10. With min -10, the floor is -8.
        /// On a log scale, an ineffective adjustment steps one decade toward the typed side with a
        /// floor of min * 10. An adjusted maximum at or below min falls back to min * 10.
        /// </summary>
        private void SetHorizontalMaximum(IQualifiedDouble value)
        {
            var horizontalAxis = this.plane.Setting.Horizontal.Setting;
            var min = horizontalAxis.ScaleRange.Min;
            // Used only by the log branch; a value below min starts out as min.
            var previous = new RangeD(min, Math.Max(min, value.Value));
            switch (horizontalAxis.Scale) {
            case AxisScale.Linear:
            default:
                previous = new RangeD(min, min > 0.0 ? Math.Max(value.Value, min / GraphPlaneCoordinator.RangeLimitRate) : Math.Max(value.Value, min * GraphPlaneCoordinator.RangeLimitRate));
                break;
            case AxisScale.Log:
                var current = AxisScaleSetting.Create(horizontalAxis.ScaleSetting, previous).Range;
                if ((current.Max != previous.Max) && (current.Max == horizontalAxis.ScaleRange.Max)) {
                    // A request above the adjusted maximum is multiplied by 10 and one below it is
                    // divided by 10, but the result is never less than min * 10.
                    previous = new RangeD(previous.Min, Math.Max((previous.Max / current.Max) < 1.0 ? previous.Max / 10.0 : previous.Max * 10.0, previous.Min * 10.0));
                    current = AxisScaleSetting.Create(horizontalAxis.ScaleSetting, previous).Range;
                }

                if (current.Max <= min) {
                    previous = new RangeD(min, min * 10.0);
                    current = AxisScaleSetting.Create(horizontalAxis.ScaleSetting, previous).Range;
                }

                previous = new RangeD(min, current.Max);
                break;
            }

            this.plane.SettingChanged -= new GraphPlaneChangedEventHandler(EndManualScoping);
            try {
                this.plane.Zoom(previous, this.plane.Setting.Vertical.Setting.ScaleRange);
            }
            finally {
                this.plane.SettingChanged += new GraphPlaneChangedEventHandler(EndManualScoping);
            }
        }

        private IQualifiedDouble GetHorizontalMaximum()
        {
            return new FullScaleQualifiedDouble(this.plane.Setting.Horizontal.Setting.ScaleRange.Max);
        }

        /// <summary>
        /// Reachable only while the horizontal axis is linear, because StartManualScoping tests the
        /// division label only then. AxisDivision.GetScaleRange derives the new range from the
        /// current range and the per-division value, and the vertical range is kept.
        /// </summary>
        private void SetHorizontalDivision(IQualifiedDouble value)
        {
            var range = AxisDivision.GetScaleRange(this.plane.Setting.Horizontal.Setting.ScaleRange, value);

            this.plane.SettingChanged -= new GraphPlaneChangedEventHandler(EndManualScoping);
            try {
                this.plane.Zoom(range, this.plane.Setting.Vertical.Setting.ScaleRange);
            }
            finally {
                this.plane.SettingChanged += new GraphPlaneChangedEventHandler(EndManualScoping);
            }
        }

        /// <summary>
        /// Reports the per-division value that AxisDivision derives from the current horizontal
        /// range; it is the counterpart of SetHorizontalDivision.
        /// </summary>
        private IQualifiedDouble GetHorizontalDivision()
        {
            return AxisDivision.GetDivision(this.plane.Setting.Horizontal.Setting.ScaleRange);
        }

        /// <summary>
        /// Same clamping as SetHorizontalMinimum, applied to the vertical axis; the horizontal
        /// range is passed to Zoom unchanged.
        /// </summary>
        private void SetVerticalMinimum(IQualifiedDouble value)
        {
            var verticalAxis = this.plane.Setting.Vertical.Setting;
            var max = verticalAxis.ScaleRange.Max;
            var previous = new RangeD(Math.Min(value.Value, max), max);
            switch (verticalAxis.Scale) {
            case AxisScale.Linear:
            default:
                previous = new RangeD(max > 0.0 ? Math.Min(value.Value, max * GraphPlaneCoordinator.RangeLimitRate) : Math.Min(value.Value, max / GraphPlaneCoordinator.RangeLimitRate), max);
                break;
            case AxisScale.Log:
                var current = AxisScaleSetting.Create(verticalAxis.ScaleSetting, previous).Range;
                // Same one-decade step as the horizontal case, capped at the vertical max / 10.
                if ((current.Min != previous.Min) && (current.Min == verticalAxis.ScaleRange.Min)) {
                    previous = new RangeD(Math.Min((previous.Min / current.Min) < 1.0 ? previous.Min / 10.0 : previous.Min * 10.0, previous.Max / 10.0), previous.Max);
                    current = AxisScaleSetting.Create(verticalAxis.ScaleSetting, previous).Range;
                }

                if (current.Min >= max) {
                    previous = new RangeD(max / 10.0, max);
                    current = AxisScaleSetting.Create(verticalAxis.ScaleSetting, previous).Range;
                }

                previous = new RangeD(current.Min, max);
                break;
            }

            // Detached around Zoom for the same reason as in the horizontal setters, and
            // reattached in finally.
            this.plane.SettingChanged -= new GraphPlaneChangedEventHandler(EndManualScoping);
            try {
                this.plane.Zoom(this.plane.Setting.Horizontal.Setting.ScaleRange, previous);
            }
            finally {
                this.plane.SettingChanged += new GraphPlaneChangedEventHandler(EndManualScoping);
            }
        }

        private IQualifiedDouble GetVerticalMinimum()
        {
            return new FullScaleQualifiedDouble(this.plane.Setting.Vertical.Setting.ScaleRange.Min);
        }

        /// <summary>
        /// Same clamping as SetHorizontalMaximum, applied to the vertical axis; the horizontal
        /// range is passed to Zoom unchanged.
        /// </summary>
        private void SetVerticalMaximum(IQualifiedDouble value)
        {
            var verticalAxis = this.plane.Setting.Vertical.Setting;
            var min = verticalAxis.ScaleRange.Min;
            var previous = new RangeD(min, Math.Max(min, value.Value));
            switch (verticalAxis.Scale) {
            case AxisScale.Linear:
            default:
                previous = new RangeD(min, min > 0.0 ? Math.Max(value.Value, min / GraphPlaneCoordinator.RangeLimitRate) : Math.Max(value.Value, min * GraphPlaneCoordinator.RangeLimitRate));
                break;
            case AxisScale.Log:
                var current = AxisScaleSetting.Create(verticalAxis.ScaleSetting, previous).Range;
                if ((current.Max != previous.Max) && (current.Max == verticalAxis.ScaleRange.Max)) {
                    // Same one-decade step as the horizontal case, never less than the vertical
                    // min * 10.
                    previous = new RangeD(previous.Min, Math.Max((previous.Max / current.Max) < 1.0 ? previous.Max / 10.0 : previous.Max * 10.0, previous.Min * 10.0));
                    current = AxisScaleSetting.Create(verticalAxis.ScaleSetting, previous).Range;
                }

                if (current.Max <= min) {
                    previous = new RangeD(min, min * 10.0);
                    current = AxisScaleSetting.Create(verticalAxis.ScaleSetting, previous).Range;
                }

                previous = new RangeD(min, current.Max);
                break;
            }

            this.plane.SettingChanged -= new GraphPlaneChangedEventHandler(EndManualScoping);
            try {
                this.plane.Zoom(this.plane.Setting.Horizontal.Setting.ScaleRange, previous);
            }
            finally {
                this.plane.SettingChanged += new GraphPlaneChangedEventHandler(EndManualScoping);
            }
        }

        private IQualifiedDouble GetVerticalMaximum()
        {
            return new FullScaleQualifiedDouble(this.plane.Setting.Vertical.Setting.ScaleRange.Max);
        }

        /// <summary>
        /// Like SetHorizontalDivision, reachable only while the vertical axis is linear; only the
        /// vertical range is recomputed.
        /// </summary>
        private void SetVerticalDivision(IQualifiedDouble value)
        {
            var range = AxisDivision.GetScaleRange(this.plane.Setting.Vertical.Setting.ScaleRange, value);

            this.plane.SettingChanged -= new GraphPlaneChangedEventHandler(EndManualScoping);
            try {
                this.plane.Zoom(this.plane.Setting.Horizontal.Setting.ScaleRange, range);
            }
            finally {
                this.plane.SettingChanged += new GraphPlaneChangedEventHandler(EndManualScoping);
            }
        }

        private IQualifiedDouble GetVerticalDivision()
        {
            return AxisDivision.GetDivision(this.plane.Setting.Vertical.Setting.ScaleRange);
        }

        /// <summary>
        /// Empty handler that keeps mapperChanged from ever being empty.
        /// </summary>
        private static void Fallback(object sender, EventArgs args)
        {
        }
    }

    /// <summary>
    /// Turns the base layer's Render and Process overrides into events, so the coordinator can draw
    /// and handle mouse input on this layer. The constructor passes its delegates on to the base
    /// layer unchanged.
    /// </summary>
    public class GraphPlaneLayer : GraphLayer
    {
        private event GraphLayerRenderEventHandler rendering;
        private event GraphLayerMouseEventHandler mouseInput;

        public GraphPlaneLayer(CreateGraphicsMethod createGraphics, BeginInvalidateMethod beginInvalidate, EndInvalidateMethod endInvalidate, GetCursorMethod getCursor, SetCursorMethod setCursor)
            : base(createGraphics, beginInvalidate, endInvalidate, getCursor, setCursor)
        {
            // Empty handlers keep both invocation lists non-empty, so Render and Process can
            // invoke them without null checks. The two Fallback overloads are selected by delegate
            // type.
            this.rendering = new GraphLayerRenderEventHandler(Fallback);
            this.mouseInput = new GraphLayerMouseEventHandler(Fallback);
        }

        public event GraphLayerRenderEventHandler Rendering
        {
            add
            {
                this.rendering += value;
            }
            remove
            {
                this.rendering -= value;
            }
        }

        public event GraphLayerMouseEventHandler MouseInput
        {
            add
            {
                this.mouseInput += value;
            }
            remove
            {
                this.mouseInput -= value;
            }
        }

        public override void Render(Graphics graphics)
        {
            // The graphics argument passes through Typesafe.ThrowForNull before any handler
            // receives it.
            this.rendering.Invoke(this, new GraphLayerRenderEventArgs(Typesafe.ThrowForNull(graphics)));
        }

        /// <summary>
        /// Returns Handled after every subscriber has run. A handler that assigns Handled, as the
        /// coordinator does, overwrites the value left by any earlier handler.
        /// </summary>
        public override bool Process(MouseTrackedEventArgs args)
        {
            var custom = new GraphLayerMouseEventArgs(args);
            this.mouseInput.Invoke(this, custom);
            return custom.Handled;
        }

        private static void Fallback(object sender, GraphLayerRenderEventArgs args)
        {
        }

        private static void Fallback(object sender, GraphLayerMouseEventArgs args)
        {
        }
    }

    /// <summary>
    /// Holds the cached geometry for the title, outer frame, grid frame and both axes. The frames
    /// are built from the mapper's GraphArea and GraphGridArea. Render draws in a fixed order, so
    /// later items paint over earlier ones: title, frame, grid frame, horizontal axis, vertical
    /// axis.
    /// </summary>
    public class GraphPlaneRenderer
    {
        private GraphPlaneStyleSetting style;
        private GraphText graphName;
        private GraphicsPath graphFrame;
        private GraphicsPath graphGridFrame;
        private GraphFrameHorizontalAxisRenderer horizontalAxisRenderer;
        private GraphFrameVerticalAxisRenderer verticalAxisRenderer;

        /// <summary>
        /// Throws ArgumentNullException if any argument is null. The style is kept for its pens and
        /// is never replaced by PreRender.
        /// </summary>
        public GraphPlaneRenderer(GraphPlaneSetting plane, GraphPlaneStyleSetting style, GraphMapper mapper, Graphics graphics)
        {
            if ((plane == null) || (style == null) || (mapper == null) || (graphics == null)) {
                throw new ArgumentNullException();
            }

            this.style = style;
            this.graphName = CreateGraphName(plane, mapper, graphics);
            this.graphFrame = CreateGraphFrame(mapper);
            this.graphGridFrame = CreateGraphGridFrame(mapper);
            this.horizontalAxisRenderer = new GraphFrameHorizontalAxisRenderer(plane.Horizontal.Definition, mapper, graphics);
            this.verticalAxisRenderer = new GraphFrameVerticalAxisRenderer(plane.Vertical.Definition, mapper, graphics);
        }

        public GraphFrameHorizontalAxisRenderer Horizontal
        {
            get
            {
                return this.horizontalAxisRenderer;
            }
        }

        public GraphFrameVerticalAxisRenderer Vertical
        {
            get
            {
                return this.verticalAxisRenderer;
            }
        }

        /// <summary>
        /// Replaces the title and both frame paths with newly built ones, and updates the two axis
        /// renderers in place. The Horizontal and Vertical properties therefore keep returning the
        /// same objects, with refreshed hit areas.
        /// </summary>
        public void PreRender(GraphPlaneSetting plane, GraphMapper mapper, Graphics graphics)
        {
            if ((plane == null) || (mapper == null) || (graphics == null)) {
                throw new ArgumentNullException();
            }

            this.graphName = CreateGraphName(plane, mapper, graphics);
            this.graphFrame = CreateGraphFrame(mapper);
            this.graphGridFrame = CreateGraphGridFrame(mapper);

            this.horizontalAxisRenderer.PreRender(plane.Horizontal.Definition, mapper, graphics);
            this.verticalAxisRenderer.PreRender(plane.Vertical.Definition, mapper, graphics);
        }

        /// <summary>
        /// Draws only what the constructor or the last PreRender built; it reads neither the
        /// setting nor the mapper itself.
        /// </summary>
        public void Render(Graphics graphics)
        {
            if (graphics == null) {
                throw new ArgumentNullException();
            }

            this.graphName.Render(graphics);
            graphics.DrawPath(this.style.FramePen, this.graphFrame);
            graphics.DrawPath(this.style.GridFramePen, this.graphGridFrame);

            this.horizontalAxisRenderer.Render(graphics);
            this.verticalAxisRenderer.Render(graphics);
        }

        /// <summary>
        /// Returns empty text when either axis datum name is null or empty. Otherwise the title is
        /// centered over the grid area, with its bottom edge on the top of GraphArea. Example: grid
        /// Left 50 and Width 400 with text width 100 gives x = 200 + 50 - 50 = 200; GraphArea.Top
        /// 30 with text height 12 gives y = 18.
        /// </summary>
        private static GraphText CreateGraphName(GraphPlaneSetting plane, GraphMapper mapper, Graphics graphics)
        {
            if (string.IsNullOrEmpty(plane.Vertical.Definition.Datum.Name) || string.IsNullOrEmpty(plane.Horizontal.Definition.Datum.Name)) {
                return new GraphText(string.Empty);
            }

            var text = new GraphText(TraceTitleFormatter.Format(plane.Horizontal.Definition.Datum.Name, plane.Vertical.Definition.Datum.Name));
            var size = text.MeasureText(graphics);
            var location = new PointF((mapper.GraphGridArea.Width / 2 + mapper.GraphGridArea.Left) - (size.Width / 2), mapper.GraphArea.Top - size.Height);
            text.Location = location;

            return text;
        }

        private static GraphicsPath CreateGraphFrame(GraphMapper mapper)
        {
            var graphFrame = new GraphicsPath();
            graphFrame.AddRectangle(mapper.GraphArea);
            return graphFrame;
        }

        /// <summary>
        /// Outlines the grid area, which is drawn with GridFramePen; CreateGraphFrame outlines the
        /// outer GraphArea, drawn with FramePen.
        /// </summary>
        private static GraphicsPath CreateGraphGridFrame(GraphMapper mapper)
        {
            var graphGridFrame = new GraphicsPath();
            graphGridFrame.AddRectangle(mapper.GraphGridArea);
            return graphGridFrame;
        }
    }
}
