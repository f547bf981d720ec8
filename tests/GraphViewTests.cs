using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Operation.TracerTest;
using Xunit;

namespace TracerTest.Tests
{
    /// <summary>The graph's view controls, driven through the graph the editor builds, and the rules they rest on.</summary>
    public class GraphViewTests
    {
        #region reach into the joined module
        /// <summary>
        /// Public and non-public instance members. Get adds DeclaredOnly so that each type in the
        /// chain is searched on its own.
        /// </summary>
        const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

        /// <summary>
        /// Walks from the runtime type up through its base types, because a private member declared
        /// on a base class is not returned when searching the derived type. At each level a field
        /// is tried before a property. Throws MissingMemberException when no level has the name.
        /// </summary>
        static object Get(object o, string name)
        {
            for (Type t = o.GetType(); t != null; t = t.BaseType)
            {
                FieldInfo f = t.GetField(name, All | BindingFlags.DeclaredOnly);
                if (f != null) return f.GetValue(o);
                PropertyInfo p = t.GetProperty(name, All | BindingFlags.DeclaredOnly);
                if (p != null) return p.GetValue(o, null);
            }
            throw new MissingMemberException(o.GetType().Name, name);
        }

        /// <summary>
        /// The overload is chosen by the runtime types of the arguments, so each argument must have
        /// the exact declared type (EventArgs.Empty, MouseEventArgs, KeyEventArgs). A null argument
        /// fails in GetType. Protected members inherited from base classes are found, but private
        /// ones declared on base classes are not.
        /// </summary>
        static void Call(object o, string method, params object[] args)
        {
            o.GetType().GetMethod(method, All, null, args.Select(a => a.GetType()).ToArray(), null).Invoke(o, args);
        }

        static GraphSetupUI Ui(Host host) { return Find<GraphSetupUI>(host.Ui); }
        /// <summary>
        /// Depth-first in Controls order: a child is tested before its descendants. Returns null
        /// when nothing matches, so callers may fall back.
        /// </summary>
        static T Find<T>(Control parent) where T : Control
        {
            foreach (Control c in parent.Controls)
            {
                T found = c as T ?? Find<T>(c);
                if (found != null) return found;
            }
            return null;
        }
        static GraphSetupEditor GraphEditor(Host host) { return (GraphSetupEditor)Get(host.Editor, "graphEditor"); }
        static object Control(Host host) { return Get(Get(GraphEditor(host).Graph, "working"), "Control"); }
        static GraphPlaneCoordinator PlaneCoordinator(Host host) { return (GraphPlaneCoordinator)Get(Control(host), "Plane"); }
        static GraphMapper Mapper(Host host) { return PlaneCoordinator(host).Mapper; }
        static AxisSetting X(Host host) { return PlaneCoordinator(host).Plane.Horizontal.Setting; }
        static AxisSetting Y(Host host) { return PlaneCoordinator(host).Plane.Vertical.Setting; }
        /// <summary>
        /// Three kinds of toolbar item are handled. A hosted button gets its protected OnClick. A
        /// split button fires only its button part, not the drop-down. The pump lets queued UI work
        /// finish before the caller asserts.
        /// </summary>
        static void Click(Host host, string item)
        {
            object it = Get(Ui(host), item);
            if (it is GraphSetupUIButtonToolStripItem) Call(((GraphSetupUIButtonToolStripItem)it).Button, "OnClick", EventArgs.Empty);
            else if (it is ToolStripSplitButton) ((ToolStripSplitButton)it).PerformButtonClick();
            else ((ToolStripItem)it).PerformClick();
            host.Pump();
        }

        /// <summary>Press, move and release on the canvas as the mouse messages raise them.</summary>
        static void Drag(Host host, Point from, Point to)
        {
            // Down and up carry a click count of 1 and the moves carry 0. The midpoint move makes
            // the gesture move before it ends. With from equal to to, the four events amount to a
            // click.
            GraphCanvas canvas = Ui(host).Canvas;
            Call(canvas, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, from.X, from.Y, 0));
            Call(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, (from.X + to.X) / 2, (from.Y + to.Y) / 2, 0));
            Call(canvas, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, to.X, to.Y, 0));
            Call(canvas, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, to.X, to.Y, 0));
            host.Pump();
        }

        /// <summary>
        /// Nine decimal places.
        /// </summary>
        static void AssertRange(double min, double max, RangeD range)
        {
            Assert.Equal(min, range.Min, 9);
            Assert.Equal(max, range.Max, 9);
        }
        #endregion

        #region jobs
        [Fact]
        public void AxisButtonsSwitchScalePolarityAndDirection()
        {
            using (Host host = new Host())
            {
                host.Run(host.Coordinator.StartSingleTracing);
                Click(host, "verticalScaleButton");
                Assert.Equal(AxisScale.Log, Y(host).Scale);
                AxisMapper y = Mapper(host).VerticalAxisMapper;
                // On a log axis each decade takes the same height; precision 0 allows for
                // whole-pixel rounding.
                Assert.Equal(y.Map(1e-4) - y.Map(1e-3), y.Map(1e-3) - y.Map(1e-2), 0);
                // Pixel rows grow downward, so a higher value must map to a smaller y.
                Assert.True(y.Map(1e-3) > y.Map(1e-2), "larger values are drawn higher");

                Click(host, "verticalDirectionButton");
                Assert.True(Mapper(host).VerticalAxisMapper.Map(1e-3) < Mapper(host).VerticalAxisMapper.Map(1e-2), "a reversed axis draws larger values lower");

                Click(host, "horizontalPolarityButton");
                Assert.Equal(AxisPolarity.Minus, X(host).Polarity);
                // Minus polarity keeps the whole horizontal range at or below zero.
                Assert.True(X(host).ScaleRange.Max <= 0);
                Assert.Empty(host.Messages);
            }
        }

        /// <summary>The curves of the former data are not drawn under the new name.</summary>
        [Fact]
        public void AxisDataNameFieldChoosesTheDataOfTheAxis()
        {
            using (Host host = new Host())
            {
                host.Run(host.Coordinator.StartSingleTracing);
                // The hosted control is either the combo box itself or a container of one, so a
                // search inside comes first and the cast is the fallback.
                ComboBox field = Find<ComboBox>(((ToolStripControlHost)Get(Ui(host), "verticalDataNameField")).Control) ?? (ComboBox)((ToolStripControlHost)Get(Ui(host), "verticalDataNameField")).Control;
                field.SelectedIndex = field.Items.IndexOf(field.Items.Cast<object>().First(i => i.ToString() == "I2"));
                host.Pump();
                Assert.Equal("I2", PlaneCoordinator(host).Plane.Vertical.Definition.Datum.Name);
                // An empty tracked list means the curves drawn for the former data were dropped.
                Assert.Empty((System.Collections.IList)Get(Get(Control(host), "Trace"), "tracked"));
            }
        }

        /// <summary>The range dialog's typed maximum reaches the graph plane; the click
        /// that opens it does not zoom too, though the canvas had not the focus.</summary>
        [Fact]
        public void ClickOnAxisLabelOpensDialogWhoseTypedValueRescalesTheAxis()
        {
            using (Host host = new Host())
            {
                // The horizontal axis from minus to plus, so a zoom from the data origin to the label would show.
                Click(host, "horizontalPolarityButton");
                Click(host, "horizontalPolarityButton");
                RangeD x = X(host).ScaleRange;
                // The label showing the vertical maximum; 2 px into its box keeps the press inside
                // the text.
                object label = Get(Get(Get(PlaneCoordinator(host), "renderer"), "Vertical"), "max");
                PointF at = ((GraphText)Get(label, "Key")).Location;
                Point p = new Point((int)at.X + 2, (int)at.Y + 2);
                Drag(host, p, p);
                // An unchanged horizontal range shows that the click did not also zoom.
                AssertRange(x.Min, x.Max, X(host).ScaleRange);
                AxisRangeBoundaryDialog dialog = (AxisRangeBoundaryDialog)Get(PlaneCoordinator(host), "scopingDialog");
                Assert.NotNull(dialog);
                TextBoxNumericField text = Find<TextBoxNumericField>(dialog);
                // "5m" uses an SI prefix and must read as 5e-3.
                text.Text = "5m";
                Call(text, "OnKeyDown", new KeyEventArgs(Keys.Enter));
                host.Pump();
                Assert.Equal(5e-3, Y(host).ScaleRange.Max, 12);
                // The top of the grid area demapping to the new maximum shows that the mapper was
                // rebuilt along with the setting.
                Assert.Equal(5e-3, Mapper(host).VerticalAxisMapper.Demap(Mapper(host).GraphGridArea.Top), 12);

                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void UndoAfterAutoScaleRestoresTheEarlierRangeAndRedoReturns()
        {
            using (Host host = new Host())
            {
                host.Run(host.Coordinator.StartSingleTracing);
                RangeD before = Y(host).ScaleRange;
                Click(host, "autoScalingButton");
                RangeD fitted = Y(host).ScaleRange;
                Assert.NotEqual(before, fitted);
                // Flattens every segment of the working track into its Y readings.
                var ys = host.Editor.WorkingTrack.Value.SelectMany(s => s).Select(s => s.Y.Value).ToArray();
                Assert.True(fitted.Min <= ys.Min() && ys.Max() <= fitted.Max, "the fitted range covers the data");
                Click(host, "undoScalingButton");
                Assert.Equal(before, Y(host).ScaleRange);
                Click(host, "redoScalingButton");
                Assert.Equal(fitted, Y(host).ScaleRange);
            }
        }

        [Fact]
        public void RunTimeAutoScaleYFollowsTheDataWhileXStays()
        {
            using (Host host = new Host())
            {
                // Recorded before the switch and the run, so any change to X during the run would
                // show.
                RangeD x = X(host).ScaleRange;
                Click(host, "runTimeAutoScaleYButton");
                host.Run(host.Coordinator.StartSingleTracing);
                double top = host.Editor.WorkingTrack.Value.SelectMany(s => s).Max(s => s.Y.Value);
                // The two bounds together can only hold when top is above zero.
                Assert.True(Y(host).ScaleRange.Max >= top && Y(host).ScaleRange.Max < 2 * top, "the vertical axis fits the data");
                Assert.True(x.Equals(X(host).ScaleRange), x.Min + ".." + x.Max + " became " + X(host).ScaleRange.Min + ".." + X(host).ScaleRange.Max);
            }
        }

        /// <summary>The axis labels show the data range (a few femtoamperes of leakage on milliamperes) as a reader expects, and fit.</summary>
        [Fact]
        public void AxisLabelsShowTheDataRangeWithoutItsLastDigits()
        {
            using (Host host = new Host())
            {
                host.Run(host.Coordinator.StartSingleTracing);
                object vertical = Get(Get(PlaneCoordinator(host), "renderer"), "Vertical");
                GraphText max = (GraphText)Get(Get(vertical, "max"), "Key");
                // With the division a tenth of the span, 10 × 608.35uA = 6.0835mA, so these labels
                // put the minimum at zero.
                Assert.Equal("6.0835mA", max.Text);
                Assert.Equal("608.35uA/div.", ((GraphText)Get(Get(vertical, "division"), "Key")).Text);
                // A negative X would place the label partly off the canvas.
                Assert.True(max.Location.X >= 0, "the label fits");
            }
        }

        /// <summary>A press, drag and release on the canvas arrive at the zoom layer as one gesture.</summary>
        [Fact]
        public void DragZoomsToTheSnappedRectangleAndUndoReturns()
        {
            using (Host host = new Host())
            {
                host.Run(host.Coordinator.StartSingleTracing);
                RangeD x = X(host).ScaleRange, y = Y(host).ScaleRange;
                GraphGridDefinition grid = GraphEditor(host).Graph.GridDefinition;
                var tx = grid.HorizontalTicks.ToArray(); var ty = grid.VerticalTicks.ToArray();
                // Each corner lies 2 px toward its own tick, so snapping picks ticks 2 and 7
                // across and 6 and 3 down. At least eight ticks per axis are needed.
                Drag(host, new Point(tx[2].RenderTick + 2, ty[6].RenderTick - 2), new Point(tx[7].RenderTick - 2, ty[3].RenderTick + 2));
                AssertRange(tx[2].Tick, tx[7].Tick, X(host).ScaleRange);
                // The range comes out ordered low to high even though the drag ran from tick 6 to
                // tick 3.
                AssertRange(ty[3].Tick, ty[6].Tick, Y(host).ScaleRange);
                Click(host, "undoScalingButton");
                Assert.Equal(x, X(host).ScaleRange);
                Assert.Equal(y, Y(host).ScaleRange);
            }
        }

        [Fact]
        public void TraceStyleButtonSwitchesTheCurvesBetweenLineAndDots()
        {
            using (Host host = new Host())
            {
                host.Run(host.Coordinator.StartSingleTracing);
                object renderer = Get(Get(Control(host), "Trace"), "working");
                Assert.Equal(GraphTraceStyle.Line, Get(renderer, "TraceStyle"));
                Click(host, "traceStyleButton");
                // The renderer is read again after each click rather than reused, so the check
                // holds whether the click changes the working renderer or replaces it.
                Assert.Equal(GraphTraceStyle.Dot, Get(Get(Get(Control(host), "Trace"), "working"), "TraceStyle"));
                Click(host, "traceStyleButton");
                Assert.Equal(GraphTraceStyle.Line, Get(Get(Get(Control(host), "Trace"), "working"), "TraceStyle"));
            }
        }

        [Fact]
        public void EditingASweepFieldOnAnAxisMarksANotchThatTheWheelSteps()
        {
            using (Host host = new Host())
            {
                object notchCoordinator = Get(Control(host), "Notch");
                var fields = (List<INumericTextFieldCoordinator>)Get(notchCoordinator, "horizontalFields");
                Assert.NotEmpty(fields);
                TextBoxNumericField field = (TextBoxNumericField)Get(fields[0], "field");
                field.Focus();
                host.Pump();
                field.Text = "2V";
                host.Pump();
                IGraphNotch notch = (IGraphNotch)Get(notchCoordinator, "notch");
                Assert.Equal(2.0, notch.Horizontal, 9);
                // A delta of 120 is one standard wheel notch.
                Call(field, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 1, 1, 120));
                host.Pump();
                Assert.True(notch.Horizontal > 2.0, "the wheel steps the value and the notch follows");
                // The notch and the field's value must agree after the step.
                Assert.Equal(notch.Horizontal, fields[0].Proxy.GetValue().Value, 9);
            }
        }
        #endregion

        #region rules
        /// <summary>
        /// A bare setting, so AxisScaleMapper can be built without a graph.
        /// </summary>
        sealed class ScaleSetting : IAxisScaleSetting
        {
            public AxisScale Scale { get; set; }
            public AxisPolarity Polarity { get; set; }
            public RangeD Range { get; set; }
        }

        /// <summary>
        /// Linear: 2.5 on 0..10 gives 0.25. Log: 1e-2 is one of three decades above 1e-3, giving
        /// 1/3. Minus log: from -1 to -1e-2 is two decades of magnitude out of three, giving 2/3. A
        /// negative value on a plus log axis gives NaN.
        /// </summary>
        [Theory]
        [InlineData(AxisScale.Linear, AxisPolarity.Plus, 0, 10, 2.5, 0.25)]
        [InlineData(AxisScale.Log, AxisPolarity.Plus, 1e-3, 1, 1e-2, 1.0 / 3)]
        [InlineData(AxisScale.Log, AxisPolarity.Minus, -1, -1e-3, -1e-2, 2.0 / 3)]
        [InlineData(AxisScale.Log, AxisPolarity.Plus, 1e-3, 1, -1e-2, double.NaN)]
        public void AxisScaleMapperNormalizesLinearlyOrByDecade(AxisScale scale, AxisPolarity polarity, double min, double max, double value, double normalized)
        {
            var mapper = new AxisScaleMapper(new ScaleSetting { Scale = scale, Polarity = polarity, Range = new RangeD(min, max) });
            Assert.Equal(normalized, mapper.Normalize(value), 9);
            // NaN has no inverse, so the round trip is skipped.
            if (!double.IsNaN(normalized)) Assert.Equal(value, mapper.Denormalize(normalized), 12);
        }

        /// <summary>
        /// Linear plus: -5..-1 becomes 0..5, reaching the largest magnitude. Minus: 2..8 becomes
        /// -8..0. Both-sided: 2..8 becomes -8..8, while -3..8 already straddles zero and stays. Log
        /// widens to whole decades: 3..450 becomes 1..1000. A zero span at 100 becomes the decade
        /// below, 10..100.
        /// </summary>
        [Theory]
        [InlineData(false, AxisPolarity.Plus, -5, -1, 0, 5)]
        [InlineData(false, AxisPolarity.Minus, 2, 8, -8, 0)]
        [InlineData(false, AxisPolarity.PlusMinus, 2, 8, -8, 8)]
        [InlineData(false, AxisPolarity.PlusMinus, -3, 8, -3, 8)]
        [InlineData(true, AxisPolarity.Plus, 3, 450, 1, 1000)]
        [InlineData(true, AxisPolarity.Minus, -450, -3, -1000, -1)]
        [InlineData(true, AxisPolarity.Plus, 100, 100, 10, 100)]
        public void AxisPolarityMapperPutsTheRangeOnItsSide(bool log, AxisPolarity polarity, double min, double max, double mappedMin, double mappedMax)
        {
            IAxisPolarityMapper mapper = log ? AxisPolarityMapper.CreateLog(polarity) : AxisPolarityMapper.CreateLinear(polarity);
            AssertRange(mappedMin, mappedMax, mapper.Map(new RangeD(min, max)));
        }

        [Fact]
        public void AxisPolarityMapperRefusesBothSidesOnALogAxis()
        {
            // A log axis cannot cross zero, so mapping with both sides throws.
            Assert.Throws<InvalidOperationException>(() => AxisPolarityMapper.CreateLog(AxisPolarity.PlusMinus).Map(new RangeD(1, 10)));
        }

        /// <summary>
        /// Reverse horizontal and forward vertical turn n into 1 - n, so 0.25 becomes 0.75.
        /// Denormalize must undo Normalize in every case.
        /// </summary>
        [Theory]
        [InlineData(true, AxisDirection.Forward, 0.25)]
        [InlineData(true, AxisDirection.Reverse, 0.75)]
        [InlineData(false, AxisDirection.Forward, 0.75)]
        [InlineData(false, AxisDirection.Reverse, 0.25)]
        public void AxisDirectionNormalizerFlipsReverseHorizontalAndForwardVertical(bool horizontal, AxisDirection direction, double expected)
        {
            IAxisDirectionNormalizer n = horizontal ? AxisDirectionNormalizer.CreateHorizontal(direction) : AxisDirectionNormalizer.CreateVertical(direction);
            Assert.Equal(expected, n.Normalize(0.25), 12);
            Assert.Equal(0.25, n.Denormalize(expected), 12);
        }

        /// <summary>
        /// Ten divisions centred on the range. For 0..10, the centre 5 ± 5 × 0.5 gives 2.5..7.5. A
        /// negative division counts by its size. A zero division on a zero span at ±1e30 still
        /// yields a span of 1e19.
        /// </summary>
        [Theory]
        [InlineData(0, 10, 0.5, 2.5, 7.5)]
        [InlineData(-2, 2, -0.1, -0.5, 0.5)]
        [InlineData(1e30, 1e30, 0, 1e30 - 5e18, 1e30 + 5e18)]
        [InlineData(-1e30, -1e30, 0, -1e30 - 5e18, -1e30 + 5e18)]
        public void AxisDivisionSpansTenDivisionsAroundTheCenter(double min, double max, double division, double expectedMin, double expectedMax)
        {
            RangeD range = AxisDivision.GetScaleRange(new RangeD(min, max), new FullScaleQualifiedDouble(division));
            Assert.Equal(expectedMin, range.Min, 9);
            Assert.Equal(expectedMax, range.Max, 9);
        }

        [Fact]
        public void AxisDivisionIsATenthOfTheSpan()
        {
            Assert.Equal(0.3, AxisDivision.GetDivision(new RangeD(0, 3)).Value, 15);
            // 2e-12 / 10 = 2e-13, scaled by 1e13 so that nine places still tell it apart;
            // unscaled, any tiny value would round to 0 and pass.
            Assert.Equal(2.0, AxisDivision.GetDivision(new RangeD(-1e-12, 1e-12)).Value * 1e13, 9);
        }

        [Theory]
        [InlineData(14, 0, 10)]   // nearer the lower tick
        [InlineData(15, 0, 10)]   // a tie goes to the lower tick
        [InlineData(16, 1, 20)]
        [InlineData(-50, 0, 10)]  // before the grid: first tick
        [InlineData(99, 2, 30)]   // past the grid: last tick
        public void GraphGridDefinitionSnapsToTheNearestTick(int pixel, double tick, int renderTick)
        {
            // Ticks are added out of order: 10 px → 0, 20 px → 1, 30 px → 2. Snap and
            // HorizontalRange must not depend on insertion order.
            var grid = new GraphGridDefinition();
            grid.AddHorizontalTick(2, 30);
            grid.AddHorizontalTick(0, 10);
            grid.AddHorizontalTick(1, 20);
            grid.AddVerticalTick(5, 100);
            GraphGridPoint snapped = grid.Snap(new Point(pixel, 0));
            Assert.Equal(tick, snapped.Tick.X);
            Assert.Equal(renderTick, snapped.RenderTick.X);
            // Snapping by value: (1.2, 7) goes to (1, 5), since 5 is the only vertical tick.
            Assert.Equal(new PointD(1, 5), grid.Snap(new PointD(1.2, 7)).Tick);
            AssertRange(0, 2, grid.HorizontalRange);
        }

        [Fact]
        public void GraphGridDefinitionWithoutTicksSnapsToNothing()
        {
            var grid = new GraphGridDefinition();
            grid.AddHorizontalTick(0, 10);
            // With no vertical tick, even the horizontal coordinate comes out NaN.
            Assert.True(double.IsNaN(grid.Snap(new Point(10, 10)).Tick.X));
            Assert.Empty(grid.GetNormalizedCrossPoints(new Line(new PointD(0, 0), new PointD(1, 1))));
        }

        /// <summary>Auto scale of data that straddles zero on a grid without ticks (a span under 10p), or of readings that all sit at a 50uA compliance, once never ended.</summary>
        [Theory]
        [InlineData(-1e-12, 5e-12, 0)]
        [InlineData(-1e-12, 5e-12, 10)]
        [InlineData(4.9999999999999996E-05, 5.0000000000000009E-05, 10)]
        [InlineData(0.3, 9.7, 10)]
        public void OptimizedLinearRangeCoversTheDataOnRoundIntervals(double min, double max, int ticks)
        {
            var grid = new GraphGridDefinition();
            // Adds ticks + 1 ticks at 0..ticks; none when ticks is 0, so the count passed below is
            // -1.
            for (int i = 0; i < ticks + 1 && ticks > 0; i++) { grid.AddHorizontalTick(i, i); }
            // The constructor is skipped, so the method under test must not rely on instance
            // state.
            var recorder = (GraphTraceDataRecorderCoordinator)System.Runtime.Serialization.FormatterServices.GetUninitializedObject(typeof(GraphTraceDataRecorderCoordinator));
            // min and max are passed by reference; Invoke writes their new values back into args.
            object[] args = { min, max, grid.HorizontalTicks.Count - 1 };
            // Runs on a task so a search that never ends fails after two seconds instead of
            // hanging the run.
            var run = new System.Threading.Tasks.Task(() => typeof(GraphTraceDataRecorderCoordinator).GetMethod("GetOptimizedRangeLinear", All).Invoke(recorder, args));
            run.Start();
            Assert.True(run.Wait(2000), "the range search ended");
            double low = (double)args[0], high = (double)args[1];
            Assert.True(low <= min && max <= high, "covers the data");
            // A tenth of the found range, whatever tick count was passed.
            double interval = (high - low) / 10;
            Assert.Equal(Math.Round(low / interval), low / interval, 6);
        }
        #endregion
    }
}
