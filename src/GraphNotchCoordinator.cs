/*
 * Shows a notch on each axis of a graph and ties it to numeric text fields whose datum matches an
 * axis. The constructor builds one shared GraphNotch, a renderer, a stepper and three interceptors
 * around the scene's GraphNotchLayer. Associate then asks the supplied predicate's users for the
 * fields matching each axis datum, and gives each field an interceptor, a mouse wheel step store
 * and a stepper. When such a field's text changes, its interceptor stores the value in the notch,
 * updates the renderer and invalidates the graph clip. The layer's Rendering event then draws both
 * notches.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class GraphNotchCoordinator : IDisposable
    {
        /// <summary>
        /// A single notch position shared by the stepper and all three interceptors, so a value set
        /// through any field is seen by all of them.
        /// </summary>
        private IGraphNotch notch;
        private GraphNotchLayer layer;
        private GraphNotchRenderer renderer;
        private NotchDataValueStepper stepper;
        private VerticalNotchDataValueInterceptor verticalInterceptor;
        private HorizontalNotchDataValueInterceptor horizontalInterceptor;
        private BothAxesNotchDataValueInterceptor bothInterceptor;
        /// <summary>
        /// Source of notch data users; it is replaced by Associate and read only when the
        /// controllers are rebuilt.
        /// </summary>
        private INotchDataUserPredicate users;
        /// <summary>
        /// Fields currently wired to an interceptor. When both axes share a definition, every
        /// matched field is kept here, so ClearNotchDataControllers still detaches them.
        /// </summary>
        private List<INumericTextFieldCoordinator> verticalFields;
        private List<INumericTextFieldCoordinator> horizontalFields;

        /// <summary>
        /// The layer is looked up by type and cast, so the scene must already hold a
        /// GraphNotchLayer. The axis unit strings are read once, here, when the renderer is built.
        /// </summary>
        public GraphNotchCoordinator(GraphPlaneCoordinator plane, GraphScene scene)
        {
            if (plane == null || scene == null) { throw new ArgumentNullException(); }
            this.notch = new GraphNotch(plane);
            this.layer = (GraphNotchLayer)scene.GetLayer(typeof(GraphNotchLayer));
            this.layer.Rendering += new GraphLayerRenderEventHandler(layer_Rendering);
            this.renderer = new GraphNotchRenderer(this.notch.HorizontalAxis.Definition.Unit.ToString(), this.notch.VerticalAxis.Definition.Unit.ToString());
            this.stepper = new NotchDataValueStepper(this.notch);
            this.verticalInterceptor = new VerticalNotchDataValueInterceptor(this.notch, this.renderer, this.layer);
            this.horizontalInterceptor = new HorizontalNotchDataValueInterceptor(this.notch, this.renderer, this.layer);
            this.bothInterceptor = new BothAxesNotchDataValueInterceptor(this.notch, this.renderer, this.layer);
            // Default predicate, used until Associate supplies one.
            this.users = new NullNotchDataUserPredicate();
            this.verticalFields = new List<INumericTextFieldCoordinator>();
            this.horizontalFields = new List<INumericTextFieldCoordinator>();
        }

        /// <summary>
        /// Detaches from the layer's Rendering event and strips every wired field of its
        /// interceptor, step storage and stepper; with disposing false nothing is done.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.layer.Rendering -= new GraphLayerRenderEventHandler(layer_Rendering);
                ClearNotchDataControllers();
            }
        }

        /// <summary>
        /// Recomputes both notches from the current mapper, using a Graphics supplied by the
        /// caller.
        /// </summary>
        public void PreRender(System.Drawing.Graphics graphics)
        {
            this.renderer.Horizontal.Update(this.notch.Mapper, graphics);
            this.renderer.Vertical.Update(this.notch.Mapper, graphics);
        }

        /// <summary>
        /// Like PreRender but for one axis only, and it draws on a Graphics created from the layer
        /// itself.
        /// </summary>
        public void PreRenderForHorizontal()
        {
            this.renderer.Horizontal.Update(this.notch.Mapper, this.layer.CreateGraphics());
        }

        public void PreRenderForVertical()
        {
            this.renderer.Vertical.Update(this.notch.Mapper, this.layer.CreateGraphics());
        }

        /// <summary>
        /// Order matters: the old wiring is removed before the new users are queried, so fields of
        /// a previous predicate never keep an interceptor.
        /// </summary>
        public void Associate(INotchDataUserPredicate users)
        {
            this.users = Typesafe.ThrowForNull(users);
            ClearNotchDataControllers();
            UpdateNotchDataControllers();
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Undoes the Set*Controllers wiring on every stored field, empties both lists and clears
        /// each interceptor's last target. Without the reset, a stale field could still drive the
        /// notch through the target match in Intercept.
        /// </summary>
        private void ClearNotchDataControllers()
        {
            for (int index = 0; index < verticalFields.Count; index++)
            {
                INumericTextFieldCoordinator field = this.verticalFields[index];
                field.Interceptor = null;
                field.MouseWheelStepStorage = null;
                field.Proxy.Stepper = null;
            }
            this.verticalFields.Clear();
            this.verticalInterceptor.ResetTarget();
            for (int index = 0; index < horizontalFields.Count; index++)
            {
                INumericTextFieldCoordinator field = this.horizontalFields[index];
                field.Interceptor = null;
                field.MouseWheelStepStorage = null;
                field.Proxy.Stepper = null;
            }
            this.horizontalFields.Clear();
            this.horizontalInterceptor.ResetTarget();
            this.bothInterceptor.ResetTarget();
        }

        /// <summary>
        /// Equal axis definitions, for example both axes plotting the same datum, get one set of
        /// fields that drives both notches. Otherwise each axis is queried for its own datum.
        /// </summary>
        private void UpdateNotchDataControllers()
        {
            AxisDatumDefinition vertical = this.notch.VerticalAxis.Definition;
            AxisDatumDefinition horizontal = this.notch.HorizontalAxis.Definition;
            if (vertical.Equals(horizontal))
            {
                UpdateBothAxisControllers(vertical);
                return;
            }
            else
            {
                UpdateVerticalControllers(vertical);
                UpdateHorizontalControllers(horizontal);
            }
        }

        /// <summary>
        /// Each user's matches are wired as soon as they are found and are collected in
        /// verticalFields; they step with the vertical stepper.
        /// </summary>
        private void UpdateBothAxisControllers(AxisDatumDefinition axis)
        {
            INumericTextFieldCoordinator[] fields;
            foreach (INotchDataUser user in this.users.Predicate())
            {
                fields = user.QueryCorrespondents(axis.Datum);
                if (fields.Length > 0)
                {
                    this.verticalFields.AddRange(fields);
                    SetBothAxisControllers(fields);
                }
            }
        }

        /// <summary>
        /// Each time a user returns matches, the whole accumulated list is wired again. With two
        /// users returning 2 and 3 fields, the first 2 fields are set twice and the last 3 once.
        /// </summary>
        private void UpdateVerticalControllers(AxisDatumDefinition axis)
        {
            INumericTextFieldCoordinator[] fields;
            foreach (INotchDataUser user in this.users.Predicate())
            {
                fields = user.QueryCorrespondents(axis.Datum);
                if (fields.Length > 0)
                {
                    this.verticalFields.AddRange(fields);
                    SetVerticalControllers(this.verticalFields.ToArray());
                }
            }
        }

        /// <summary>
        /// Mirrors UpdateVerticalControllers, using the horizontal axis datum and list.
        /// </summary>
        private void UpdateHorizontalControllers(AxisDatumDefinition axis)
        {
            INumericTextFieldCoordinator[] fields;
            foreach (INotchDataUser user in this.users.Predicate())
            {
                fields = user.QueryCorrespondents(axis.Datum);
                if (fields.Length > 0)
                {
                    this.horizontalFields.AddRange(fields);
                    SetHorizontalControllers(this.horizontalFields.ToArray());
                }
            }
        }

        private void SetBothAxisControllers(INumericTextFieldCoordinator[] fields)
        {
            for (int index = 0; index < fields.Length; index++)
            {
                INumericTextFieldCoordinator field = fields[index];
                field.Interceptor = this.bothInterceptor;
                // Each field gets its own MouseWheelStepStorage instance rather than a shared one.
                field.MouseWheelStepStorage = new MouseWheelStepStorage(50);
                field.Proxy.Stepper = this.stepper.Vertical;
            }
        }

        private void SetVerticalControllers(INumericTextFieldCoordinator[] fields)
        {
            for (int index = 0; index < fields.Length; index++)
            {
                INumericTextFieldCoordinator field = fields[index];
                field.Interceptor = this.verticalInterceptor;
                field.MouseWheelStepStorage = new MouseWheelStepStorage(50);
                field.Proxy.Stepper = this.stepper.Vertical;
            }
        }

        private void SetHorizontalControllers(INumericTextFieldCoordinator[] fields)
        {
            for (int index = 0; index < fields.Length; index++)
            {
                INumericTextFieldCoordinator field = fields[index];
                field.Interceptor = this.horizontalInterceptor;
                field.MouseWheelStepStorage = new MouseWheelStepStorage(50);
                field.Proxy.Stepper = this.stepper.Horizontal;
            }
        }

        /// <summary>
        /// Handler for the notch layer's Rendering event: draws the horizontal notch, then the
        /// vertical one, onto the Graphics that the layer passes in.
        /// </summary>
        private void layer_Rendering(object sender, GraphLayerRenderEventArgs args)
        {
            this.renderer.Horizontal.Render(args.Graphics);
            this.renderer.Vertical.Render(args.Graphics);
        }

        /// <summary>
        /// Notch position kept as two doubles, both NaN until an interceptor sets them. Mapper and
        /// the axis settings are read from the plane on every access, so they follow whatever the
        /// plane currently holds.
        /// </summary>
        private class GraphNotch : IGraphNotch
        {
            private GraphPlaneCoordinator plane;
            private double horizontal;
            private double vertical;

            public GraphNotch(GraphPlaneCoordinator plane)
            {
                if (plane == null) { throw new ArgumentNullException(); }
                this.plane = plane;
                this.horizontal = double.NaN;
                this.vertical = double.NaN;
            }

            public GraphMapper Mapper { get { return this.plane.Mapper; } }
            public double Horizontal { get { return this.horizontal; } set { this.horizontal = value; } }
            public double Vertical { get { return this.vertical; } set { this.vertical = value; } }
            public GraphAxisSetting HorizontalAxis { get { return this.plane.Plane.Horizontal; } }
            public GraphAxisSetting VerticalAxis { get { return this.plane.Plane.Vertical; } }
        }

        /// <summary>
        /// Used when both axes share one definition, so a single typed value moves the horizontal
        /// and the vertical notch together.
        /// </summary>
        private class BothAxesNotchDataValueInterceptor : INumericTextFieldInterceptor
        {
            private IGraphNotch notch;
            private GraphNotchRenderer renderer;
            private GraphNotchLayer layer;
            private ITextField target;

            public BothAxesNotchDataValueInterceptor(IGraphNotch notch, GraphNotchRenderer renderer, GraphNotchLayer layer)
            {
                if (notch == null || renderer == null || layer == null) { throw new ArgumentNullException(); }
                this.notch = notch;
                this.renderer = renderer;
                this.layer = layer;
            }

            public void ResetTarget()
            {
                this.target = null;
            }

            /// <summary>
            /// Acts only when the text really changed and the field either has focus or was the
            /// field handled last, so changes to other unfocused fields are ignored. EndInvalidate
            /// runs in finally, which keeps each BeginInvalidate paired even if an update throws.
            /// The target is recorded only after the update succeeds.
            /// </summary>
            public void Intercept(string sourceText, string destinationText, bool fieldFocused, string valueText, double value, ITextField target)
            {
                if (sourceText != destinationText)
                {
                    if (fieldFocused || this.target == target)
                    {
                        this.layer.BeginInvalidate();
                        try
                        {
                            // For example, a value of 2.5 places the notch at 2.5 on both axes.
                            this.notch.Horizontal = value;
                            this.notch.Vertical = value;
                            using (var graphics = layer.CreateGraphics())
                            {
                                this.renderer.Horizontal.Update(this.notch.Horizontal, this.notch.Mapper, graphics);
                                this.renderer.Vertical.Update(this.notch.Vertical, this.notch.Mapper, graphics);
                            }
                            this.target = target;
                        }
                        finally
                        {
                            this.layer.EndInvalidate(this.notch.Mapper.GraphClip);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Moves only the vertical notch; the horizontal position keeps its current value.
        /// </summary>
        private class VerticalNotchDataValueInterceptor : INumericTextFieldInterceptor
        {
            private IGraphNotch notch;
            private GraphNotchRenderer renderer;
            private GraphNotchLayer layer;
            private ITextField target;

            public VerticalNotchDataValueInterceptor(IGraphNotch notch, GraphNotchRenderer renderer, GraphNotchLayer layer)
            {
                if (notch == null || renderer == null || layer == null) { throw new ArgumentNullException(); }
                this.notch = notch;
                this.renderer = renderer;
                this.layer = layer;
            }

            public void ResetTarget()
            {
                this.target = null;
            }

            /// <summary>
            /// Same gating and invalidation pairing as the both-axes interceptor, applied to the
            /// vertical value alone.
            /// </summary>
            public void Intercept(string sourceText, string destinationText, bool fieldFocused, string valueText, double value, ITextField target)
            {
                if (sourceText != destinationText)
                {
                    if (fieldFocused || this.target == target)
                    {
                        this.layer.BeginInvalidate();
                        try
                        {
                            this.notch.Vertical = value;
                            using (var graphics = layer.CreateGraphics())
                            {
                                this.renderer.Vertical.Update(value, this.notch.Mapper, graphics);
                            }
                            this.target = target;
                        }
                        finally
                        {
                            this.layer.EndInvalidate(this.notch.Mapper.GraphClip);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Horizontal counterpart of VerticalNotchDataValueInterceptor, changing only
        /// notch.Horizontal.
        /// </summary>
        private class HorizontalNotchDataValueInterceptor : INumericTextFieldInterceptor
        {
            private IGraphNotch notch;
            private GraphNotchRenderer renderer;
            private GraphNotchLayer layer;
            private ITextField target;

            public HorizontalNotchDataValueInterceptor(IGraphNotch notch, GraphNotchRenderer renderer, GraphNotchLayer layer)
            {
                if (notch == null || renderer == null || layer == null) { throw new ArgumentNullException(); }
                this.notch = notch;
                this.renderer = renderer;
                this.layer = layer;
            }

            public void ResetTarget()
            {
                this.target = null;
            }

            public void Intercept(string sourceText, string destinationText, bool fieldFocused, string valueText, double value, ITextField target)
            {
                if (sourceText != destinationText)
                {
                    if (fieldFocused || this.target == target)
                    {
                        this.layer.BeginInvalidate();
                        try
                        {
                            this.notch.Horizontal = value;
                            using (var graphics = layer.CreateGraphics())
                            {
                                this.renderer.Horizontal.Update(value, this.notch.Mapper, graphics);
                            }
                            this.target = target;
                        }
                        finally
                        {
                            this.layer.EndInvalidate(this.notch.Mapper.GraphClip);
                        }
                    }
                }
            }
        }
    }
}
