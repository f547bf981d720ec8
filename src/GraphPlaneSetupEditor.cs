/*
 * Keeps a graph plane's two axis settings in step with a scope setting and with the axis setup
 * GUIs, and keeps an undo/redo history of zoom states. The constructor and PresentAbstraction read
 * the scope into a GraphPlaneSetting through SetUp and point two GraphAxisSetupEditor instances at
 * its axes. Editor events write scale and range back into the scope through the Abstract* methods
 * and raise SettingChanged. Zoom and autoscaling push the current plane onto the undo stack, clear
 * the redo stack, pick polarities, rescale and write the range to the scope. Undo and redo pop a
 * snapshot, push the current state onto the other stack, and restore both the plane and the GUIs.
 * GraphPlaneStyleSetting holds per-instance grid and zoom styles and reads its colour and pens
 * from a shared singleton.
 */
using System;
using System.Collections.Generic;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Pen = System.Drawing.Pen;
using Color = System.Drawing.Color;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	using Methods.TracerTest.ServiceInterface;
	
	/// <summary>
	/// Bridges the scope setting passed to the base constructor, the plane settings and the axis
	/// GUIs; all plane state lives in the plane field.
	/// </summary>
	public class GraphPlaneSetupEditor : SingleAutoRefHolder, IGraphPlane
	{
		/// <summary>
		/// Reported through the messenger when adding to the undo list throws; the failure is not
		/// rethrown.
		/// </summary>
		const string ErrorMessage_FailedToAllocateUndoBuffer = "Failed to Allocating Undo Buffer.";
		const string ErrorMessage_FailedToAllocateRedoBuffer = "Failed to Allocating Redo Buffer.";

		/// <summary>
		/// Undo stack of plane snapshots, with the newest at the end. Zoom, both editors'
		/// UndoScaling delegates and the redo handler push onto it; the undo handler pops from it.
		/// </summary>
		List<RangeDPlane> undoScalingBuffer;
		/// <summary>
		/// Redo stack, with the newest at the end. Only the undo handler pushes onto it; Zoom and
		/// zoomUI_ZoomOut clear it.
		/// </summary>
		List<RangeDPlane> redoScalingBuffer;
		/// <summary>
		/// Both source and sink: SetUp reads range, scale and AutoRanging from it, and the
		/// Abstract* methods write scale, range and AutoRanging back.
		/// </summary>
		IScopeSetting<double, double> scope;
		GraphPlaneStyleSetting style;
		IGraphAutoScalingUI autoScalingUI;
		IGraphUndoScalingUI undoScalingUI;
		IGraphRedoScalingUI redoScalingUI;
		/// <summary>
		/// PresentAbstraction replaces this object wholesale, so a reference to an older plane's
		/// axis Setting no longer affects the graph after that call.
		/// </summary>
		GraphPlaneSetting plane;
		GraphAxisSetupEditor horizontalEditor;
		GraphAxisSetupEditor verticalEditor;
		IHorizontalAxisSetupUI xGui;
		IVerticalAxisSetupUI yGui;
		/// <summary>
		/// Starts as an empty delegate, so it is invoked without a null check even when no
		/// subscriber is attached.
		/// </summary>
		GraphPlaneChangedEventHandler onSettingChanged;
		/// <summary>
		/// Starts as Fallback for the same reason: DefinitionChanged is raised without a null
		/// check.
		/// </summary>
		EventHandler onDefinitionChanged;
		DefaultMessenger messenger;

		/// <summary>
		/// Read only by the autoscaling handler, which uses index 0 as the horizontal range and
		/// index 1 as the vertical one. If this is null or returns null, the autoscaling request
		/// does nothing.
		/// </summary>
		public Func<RangeD[]> GetOptimizedRange { get; set; }

		public GraphPlaneSetupEditor(IScopeSetting<double, double> scope, GraphPlaneStyleSetting style, IHorizontalAxisSetupUI xGui, IVerticalAxisSetupUI yGui, IGraphAutoScalingUI autoScalingUI, IGraphUndoScalingUI undoScalingUI, IGraphRedoScalingUI redoScalingUI)
			: base(Typesafe.ThrowForNull(scope))
		{
			Typesafe.ThrowForNull(xGui);
			Typesafe.ThrowForNull(yGui);
			this.scope = scope;
			this.style = Typesafe.ThrowForNull(style);
			this.autoScalingUI = Typesafe.ThrowForNull(autoScalingUI);
			// Autoscaling starts enabled. Undo and redo start disabled because both stacks are
			// empty.
			this.autoScalingUI.AutoScalingEnabled = true;
			this.autoScalingUI.AutoScaling += new EventHandler(autoScalingUI_AutoScaling);
			this.undoScalingUI = Typesafe.ThrowForNull(undoScalingUI);
			this.undoScalingUI.UndoScalingEnabled = false;
			this.undoScalingUI.UndoScaling += new EventHandler(undoScalingUI_UndoScaling);
			this.redoScalingUI = Typesafe.ThrowForNull(redoScalingUI);
			this.redoScalingUI.RedoScalingEnabled = false;
			this.redoScalingUI.RedoScaling += new EventHandler(redoScalingUI_RedoScaling);
			// The plane takes datum and unit from the scope. SetUp then copies scale, polarity,
			// base range, direction and, when the scope is not autoranging, the scale range.
			plane = new GraphPlaneSetting(
				new AxisDatumDefinition(this.scope.Datum.X, this.scope.Unit.X),
				new AxisDatumDefinition(this.scope.Datum.Y, this.scope.Unit.Y));
			SetUp(plane, this.scope);
			horizontalEditor = new GraphAxisSetupEditor(plane.Horizontal.Setting, new HorizontalAxisSetupProxy(this.scope), xGui);
			horizontalEditor.DataChanged += new EventHandler(horizontalEditor_DataChanged);
			horizontalEditor.ScaleChanged += new EventHandler(horizontalEditor_ScaleChanged);
			horizontalEditor.PolarityChanged += new EventHandler(horizontalEditor_PolarityChanged);
			horizontalEditor.DirectionChanged += new EventHandler(horizontalEditor_DirectionChanged);
			// The editor calls this to push a snapshot of both axes onto the undo stack. The
			// lambda reads the plane field at call time, so it follows a plane rebuilt by
			// PresentAbstraction. Unlike Zoom, it leaves the redo stack untouched.
			horizontalEditor.UndoScaling = delegate()
				{
					AddUndoScalingBuffer(new RangeDPlane(plane.Horizontal.Setting, plane.Vertical.Setting));
				};
			verticalEditor = new GraphAxisSetupEditor(plane.Vertical.Setting, new VerticalAxisSetupProxy(this.scope), yGui);
			verticalEditor.DataChanged += new EventHandler(verticalEditor_DataChanged);
			verticalEditor.ScaleChanged += new EventHandler(verticalEditor_ScaleChanged);
			verticalEditor.PolarityChanged += new EventHandler(verticalEditor_PolarityChanged);
			verticalEditor.DirectionChanged += new EventHandler(verticalEditor_DirectionChanged);
			verticalEditor.UndoScaling = delegate()
				{
					AddUndoScalingBuffer(new RangeDPlane(plane.Horizontal.Setting, plane.Vertical.Setting));
				};
			onSettingChanged = delegate {};
			onDefinitionChanged = Fallback;
			undoScalingBuffer = new List<RangeDPlane>();
			redoScalingBuffer = new List<RangeDPlane>();
			messenger = new DefaultMessenger() { Enabled = true };
			this.xGui = xGui;
			this.yGui = yGui;
		}

		/// <summary>
		/// Removing a new delegate for the same method and target unsubscribes the earlier handler,
		/// because delegate equality compares target and method. After that, both editors are
		/// disposed.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				autoScalingUI.AutoScaling -= new EventHandler(autoScalingUI_AutoScaling);
				undoScalingUI.UndoScaling -= new EventHandler(undoScalingUI_UndoScaling);
				redoScalingUI.RedoScaling -= new EventHandler(redoScalingUI_RedoScaling);
				horizontalEditor.DataChanged -= new EventHandler(horizontalEditor_DataChanged);
				horizontalEditor.ScaleChanged -= new EventHandler(horizontalEditor_ScaleChanged);
				horizontalEditor.PolarityChanged -= new EventHandler(horizontalEditor_PolarityChanged);
				horizontalEditor.DirectionChanged -= new EventHandler(horizontalEditor_DirectionChanged);
				verticalEditor.DataChanged -= new EventHandler(verticalEditor_DataChanged);
				verticalEditor.ScaleChanged -= new EventHandler(verticalEditor_ScaleChanged);
				verticalEditor.PolarityChanged -= new EventHandler(verticalEditor_PolarityChanged);
				verticalEditor.DirectionChanged -= new EventHandler(verticalEditor_DirectionChanged);
				verticalEditor.Dispose();
				horizontalEditor.Dispose();
			}
		}

		public event GraphPlaneChangedEventHandler SettingChanged
		{
			add { onSettingChanged += value; }
			remove { onSettingChanged -= value; }
		}

		public event EventHandler DefinitionChanged
		{
			add { onDefinitionChanged += value; }
			remove { onDefinitionChanged -= value; }
		}

		public GraphPlaneSetting Setting { get { return plane; } }
		public GraphPlaneStyleSetting Style { get { return style; } }

		/// <summary>
		/// Unlike SettingChanged, this is a plain event with no default handler. Only
		/// RunTimeAutoScaleTo raises it, after a null check.
		/// </summary>
		public event GraphPlaneChangedEventHandler ScaleChanged;

		/// <summary>
		/// Sets each axis's BaseRange from the given range, but only if that axis is not zoomed and
		/// its ranging differs. Bounds are sorted first, so X from 5 to -1 becomes (-1, 5). Returns
		/// true if either axis changed. SettingChanged with All is raised only when something
		/// changed and eventNotification is true.
		/// </summary>
		public bool SetRange(IRange<double, double> range, bool eventNotification)
		{
			bool updated = false;
			var horizontal = plane.Horizontal.Setting;
			var horizontalRange = ConvertToRangeD(range.Minimum.X, range.Maximum.X);
			if (!horizontal.Zoomed && !horizontal.RangingEquals(horizontalRange))
			{
				horizontal.BaseRange = horizontalRange;
				updated = true;
			}
			var vertical = plane.Vertical.Setting;
			var verticalRange = ConvertToRangeD(range.Minimum.Y, range.Maximum.Y);
			if (!vertical.Zoomed && !vertical.RangingEquals(verticalRange))
			{
				vertical.BaseRange = verticalRange;
				updated = true;
			}
			// Runs even when nothing changed, so scope.Range and AutoRanging are rewritten from
			// the plane on every call.
			AbstractRange();
			if (updated)
			{
				if (eventNotification)
				{
					onSettingChanged(this, new GraphPlaneChangedEventArgs(GraphPlaneChangedItem.All));
				}
			}
			return updated;
		}
				
		/// <summary>
		/// Any exception from the Add or from the UI setter is caught and reported through the
		/// messenger. After a successful add, the undo button is always enabled.
		/// </summary>
		void AddUndoScalingBuffer(RangeDPlane range)
		{
			try
			{
				undoScalingBuffer.Add(range);
				undoScalingUI.UndoScalingEnabled = undoScalingBuffer.Count > 0;
			}
			catch
			{
				messenger.Notify(ErrorMessage_FailedToAllocateUndoBuffer);
			}
		}

		void AddRedoScalingBuffer(RangeDPlane range)
		{
			try
			{
				redoScalingBuffer.Add(range);
				redoScalingUI.RedoScalingEnabled = redoScalingBuffer.Count > 0;
			}
			catch
			{
				messenger.Notify(ErrorMessage_FailedToAllocateRedoBuffer);
			}
		}

		/// <summary>
		/// An emptied stack always leaves the matching button disabled.
		/// </summary>
		void ClearUndoScalingBuffer()
		{
			undoScalingBuffer.Clear();
			undoScalingUI.UndoScalingEnabled = undoScalingBuffer.Count > 0;
		}

		void ClearRedoScalingBuffer()
		{
			redoScalingBuffer.Clear();
			redoScalingUI.RedoScalingEnabled = redoScalingBuffer.Count > 0;
		}

		/// <summary>
		/// Snapshot of both axes' displayed state, as held on the undo and redo stacks.
		/// </summary>
		struct RangeDPlane
		{
			public ZoomAxisSettings X;
			public ZoomAxisSettings Y;

			/// <summary>
			/// Builds a snapshot from explicit per-axis values instead of from live settings.
			/// </summary>
			public RangeDPlane(RangeD rangeX, RangeD rangeY, AxisPolarity polarityX, AxisPolarity polarityY, AxisScale scaleX, AxisScale scaleY, AxisDirection directionX, AxisDirection directionY)
			{
				X.Range = rangeX;
				X.Polarity = polarityX;
				X.Scale = scaleX;
				X.Direction = directionX;
				Y.Range = rangeY;
				Y.Polarity = polarityY;
				Y.Scale = scaleY;
				Y.Direction = directionY;
			}
			
			/// <summary>
			/// Records ScaleRange rather than BaseRange, so restoring a snapshot brings back the
			/// range that was on screen.
			/// </summary>
			public RangeDPlane(AxisSetting horizontal, AxisSetting vertical)
			{
				X.Range = horizontal.ScaleRange;
				X.Polarity = horizontal.Polarity;
				X.Scale = horizontal.Scale;
				X.Direction = horizontal.Direction;
				Y.Range = vertical.ScaleRange;
				Y.Polarity = vertical.Polarity;
				Y.Scale = vertical.Scale;
				Y.Direction = vertical.Direction;
			}
		}

		struct ZoomAxisSettings
		{
			public RangeD Range;
			public AxisPolarity Polarity;
			public AxisScale Scale;
			public AxisDirection Direction;
		}

		/// <summary>
		/// The order matters: the current state is snapshotted before anything changes, so undo
		/// returns to it. Redo is cleared because a new zoom replaces any redone branch. Polarity
		/// is chosen per axis. ScaleTo raises SettingChanged, and only afterwards does
		/// AbstractRange write the range to the scope.
		/// </summary>
		public void Zoom(RangeD horizontal, RangeD vertical)
		{
			RangeDPlane current = new RangeDPlane(plane.Horizontal.Setting, plane.Vertical.Setting);
			AddUndoScalingBuffer(current);
			ClearRedoScalingBuffer();
			// A log axis only looks at the sign of Min: Min below 0 gives Minus, and anything else
			// gives Plus.
			if (plane.Horizontal.Setting.Scale == AxisScale.Log)
			{
				SetHorizontalPolarity(horizontal.Min < 0 ? AxisPolarity.Minus : AxisPolarity.Plus);
			}
			else
			{
				AxisPolarity polarity = AxisPolarity.PlusMinus;
				// A linear axis is one-signed only when Min*Max > 0. For example, (2, 5) gives
				// Plus and (-5, -2) gives Minus, while (-2, 3) gives a product of -6 and (0, 5)
				// gives 0, so both stay PlusMinus.
				if (horizontal.Min * horizontal.Max > 0)
				{
					polarity = horizontal.Min < 0 ? AxisPolarity.Minus : AxisPolarity.Plus;
				}
				SetHorizontalPolarity(polarity);
			}
			if (plane.Vertical.Setting.Scale == AxisScale.Log)
			{
				SetVerticalPolarity(vertical.Min < 0 ? AxisPolarity.Minus : AxisPolarity.Plus);
			}
			else
			{
				AxisPolarity polarity = AxisPolarity.PlusMinus;
				if (vertical.Min * vertical.Max > 0)
				{
					polarity = vertical.Min < 0 ? AxisPolarity.Minus : AxisPolarity.Plus;
				}
				SetVerticalPolarity(polarity);
			}
			ScaleTo(horizontal, vertical);
			AbstractRange();
		}

		/// <summary>
		/// Rebuilds the whole plane from the scope, which discards zoom ranges that were not
		/// written to the scope.
		/// </summary>
		public void Update()
		{
			PresentAbstraction();
		}

		/// <summary>
		/// Keeps the existing plane and its ranges, reassigns only each axis's datum and unit, and
		/// then re-points the editors.
		/// </summary>
		public void UpdateDataAssignment()
		{
			PresentDataAssignment();
		}
		
		/// <summary>
		/// Pushes the plane's scale and range into the scope, in that order.
		/// </summary>
		public void Abstract()
		{
			AbstractPresentation();
		}

		/// <summary>
		/// If either axis is zoomed, the scope's AutoRanging is turned off.
		/// </summary>
		bool IsZoomed()
		{
			return plane.Horizontal.Setting.Zoomed || plane.Vertical.Setting.Zoomed;
		}

		/// <summary>
		/// Raises DefinitionChanged but not SettingChanged, even though every axis setting may have
		/// been replaced.
		/// </summary>
		void PresentAbstraction()
		{
			plane = new GraphPlaneSetting(
				new AxisDatumDefinition(scope.Datum.X, scope.Unit.X),
				new AxisDatumDefinition(scope.Datum.Y, scope.Unit.Y));
			SetUp(plane, scope);
			horizontalEditor.SetUp(plane.Horizontal.Setting, new HorizontalAxisSetupProxy(scope));
			verticalEditor.SetUp(plane.Vertical.Setting, new VerticalAxisSetupProxy(scope));
			onDefinitionChanged(this, EventArgs.Empty);
		}

		void PresentDataAssignment()
		{
			plane.Horizontal.Assign(new AxisDatumDefinition(scope.Datum.X, scope.Unit.X));
			plane.Vertical.Assign(new AxisDatumDefinition(scope.Datum.Y, scope.Unit.Y));
			horizontalEditor.SetUp(plane.Horizontal.Setting, new HorizontalAxisSetupProxy(scope));
			verticalEditor.SetUp(plane.Vertical.Setting, new VerticalAxisSetupProxy(scope));
			onDefinitionChanged(this, EventArgs.Empty);
		}
		
		void AbstractPresentation()
		{
			AbstractScale();
			AbstractRange();
		}

		/// <summary>
		/// Replaces only the X part of scope.Scale and keeps the current Y, because Sample is
		/// rebuilt as a whole.
		/// </summary>
		void AbstractHorizontalScale()
		{
			scope.Scale = new Sample<ScopeScale, ScopeScale>(
				Convert(plane.Horizontal.Setting.Scale),
				scope.Scale.Y);
			scope.AutoRanging = !IsZoomed();
		}

		void AbstractVerticalScale()
		{
			scope.Scale = new Sample<ScopeScale, ScopeScale>(
				scope.Scale.X,
				Convert(plane.Vertical.Setting.Scale));
			scope.AutoRanging = !IsZoomed();
		}
				
		void AbstractScale()
		{
			scope.Scale = new Sample<ScopeScale, ScopeScale>(
				Convert(plane.Horizontal.Setting.Scale),
				Convert(plane.Vertical.Setting.Scale));
			scope.AutoRanging = !IsZoomed();
		}

		/// <summary>
		/// The range sent to the scope uses ScaleRange, with min and max swapped on a reversed axis
		/// (see Convert).
		/// </summary>
		void AbstractRange()
		{
			scope.Range = Convert(plane);
			scope.AutoRanging = !IsZoomed();
		}
		
		/// <summary>
		/// Each zoomed axis gets an empty RangeD as its scale range. Both stacks are then cleared,
		/// the scope range is rewritten, and SettingChanged reports All.
		/// </summary>
		void zoomUI_ZoomOut(object sender, EventArgs args)
		{
			if (plane.Horizontal.Setting.Zoomed)
			{
				plane.Horizontal.Setting.ScaleRange = new RangeD();
			}
			if (plane.Vertical.Setting.Zoomed)
			{
				plane.Vertical.Setting.ScaleRange = new RangeD();
			}
			ClearRedoScalingBuffer();
			ClearUndoScalingBuffer();
			undoScalingUI.UndoScalingEnabled = false;
			redoScalingUI.RedoScalingEnabled = false;
			AbstractRange();
			onSettingChanged(this, new GraphPlaneChangedEventArgs(GraphPlaneChangedItem.All));            
		}
		
		/// <summary>
		/// A NaN bound in either slot keeps that axis's current ScaleRange. For example, with
		/// ranges[0] = (NaN, 3) the horizontal axis keeps its range while the vertical one still
		/// moves. Going through Zoom means autoscaling is undoable.
		/// </summary>
		void autoScalingUI_AutoScaling(object sender, EventArgs e)
		{
			if (GetOptimizedRange == null) return;
			RangeD[] ranges = GetOptimizedRange();
			if (ranges == null) return;
			if (double.IsNaN(ranges[0].Min) || double.IsNaN(ranges[0].Max))
			{
				ranges[0] = plane.Horizontal.Setting.ScaleRange;
			}
			if (double.IsNaN(ranges[1].Min) || double.IsNaN(ranges[1].Max))
			{
				ranges[1] = plane.Vertical.Setting.ScaleRange;
			}
            Zoom(ranges[0], ranges[1]);
		}

		/// <summary>
		/// Only changes the plane and notifies. It leaves the scope and the undo stack untouched.
		/// </summary>
		public void ScaleTo(RangeD rangeX, RangeD rangeY)
		{
			plane.Horizontal.Setting.ScaleRange = rangeX;
			plane.Vertical.Setting.ScaleRange = rangeY;
			onSettingChanged(this, new GraphPlaneChangedEventArgs(GraphPlaneChangedItem.All));
		}
		
		/// <summary>
		/// Same assignment as ScaleTo, but it notifies through ScaleChanged instead of
		/// SettingChanged. GetCurrentRanges supplies empty ranges here for axes that are not
		/// zoomed.
		/// </summary>
		public void RunTimeAutoScaleTo(RangeD rangeX, RangeD rangeY)
		{
			plane.Horizontal.Setting.ScaleRange = rangeX;
			plane.Vertical.Setting.ScaleRange = rangeY;
			if (ScaleChanged != null)
			{
				ScaleChanged(this, new GraphPlaneChangedEventArgs(GraphPlaneChangedItem.All));
			}
		}

		/// <summary>
		/// Used by undo and redo, which also change scale. It therefore writes scale as well as
		/// range into the scope, rather than only the range as Zoom does.
		/// </summary>
		void ScaleTo(RangeDPlane ranges)
		{
			ScaleTo(ranges.X.Range, ranges.Y.Range);
			AbstractPresentation();
		}

		/// <summary>
		/// Needs at least one snapshot: with an empty stack the index is -1 and the list indexer
		/// throws. UndoScalingEnabled is kept false whenever the stack is empty. The current state
		/// is pushed onto redo before anything is restored, so redo returns exactly here.
		/// </summary>
		void undoScalingUI_UndoScaling(object sender, EventArgs e)
		{
			int count = undoScalingBuffer.Count - 1;
			RangeDPlane ranges = undoScalingBuffer[count];
			undoScalingBuffer.RemoveAt(count);
			AddRedoScalingBuffer(new RangeDPlane(plane.Horizontal.Setting, plane.Vertical.Setting));
			// Scale, polarity and direction are restored through both the plane and the GUI before
			// ScaleTo applies the ranges and writes everything to the scope.
			SetHorizontalScale(ranges.X.Scale);
			SetVerticalScale(ranges.Y.Scale);
			SetHorizontalPolarity(ranges.X.Polarity);
			SetVerticalPolarity(ranges.Y.Polarity);
			SetHorizontalDirection(ranges.X.Direction);
			SetVerticalDirection(ranges.Y.Direction);
			ScaleTo(ranges);
			undoScalingUI.UndoScalingEnabled = undoScalingBuffer.Count > 0;
			redoScalingUI.RedoScalingEnabled = redoScalingBuffer.Count > 0;
		}

		/// <summary>
		/// Mirror of undo. It pushes through AddUndoScalingBuffer, which leaves the redo stack
		/// untouched, so further redo steps stay available.
		/// </summary>
		void redoScalingUI_RedoScaling(object sender, EventArgs e)
		{
			int count = redoScalingBuffer.Count - 1;
			RangeDPlane ranges = redoScalingBuffer[count];
			redoScalingBuffer.RemoveAt(count);
			AddUndoScalingBuffer(new RangeDPlane(plane.Horizontal.Setting, plane.Vertical.Setting));
			SetHorizontalScale(ranges.X.Scale);
			SetVerticalScale(ranges.Y.Scale);
			SetHorizontalPolarity(ranges.X.Polarity);
			SetVerticalPolarity(ranges.Y.Polarity);
			SetHorizontalDirection(ranges.X.Direction);
			SetVerticalDirection(ranges.Y.Direction);
			ScaleTo(ranges);
			undoScalingUI.UndoScalingEnabled = undoScalingBuffer.Count > 0;
			redoScalingUI.RedoScalingEnabled = redoScalingBuffer.Count > 0;
		}

		/// <summary>
		/// These setters write both the plane setting and the axis GUI, so restored or zoomed state
		/// also appears in the controls.
		/// </summary>
		void SetHorizontalScale(AxisScale scale)
		{
			plane.Horizontal.Setting.Scale = scale;
			xGui.Scale = scale;
		}

		void SetVerticalScale(AxisScale scale)
		{
			plane.Vertical.Setting.Scale = scale;
			yGui.Scale = scale;
		}

		void SetHorizontalPolarity(AxisPolarity polarity)
		{
			plane.Horizontal.Setting.Polarity = polarity;
			xGui.Polarity = polarity;
		}

		void SetVerticalPolarity(AxisPolarity polarity)
		{
			plane.Vertical.Setting.Polarity = polarity;
			yGui.Polarity = polarity;
		}

		void SetHorizontalDirection(AxisDirection direction)
		{
			plane.Horizontal.Setting.Direction = direction;
			xGui.Direction = direction;
		}

		void SetVerticalDirection(AxisDirection direction)
		{
			plane.Vertical.Setting.Direction = direction;
			yGui.Direction = direction;
		}

		public RangeD[] GetCurrentRanges()
		{
			// An axis that is not zoomed is handed back empty, so RunTimeAutoScaleTo leaves it
			// following the trace ranges instead of pinning it at the range of the moment.
			RangeD[] current = new RangeD[] { plane.Horizontal.Setting.Zoomed ? plane.Horizontal.Setting.ScaleRange : new RangeD(), plane.Vertical.Setting.Zoomed ? plane.Vertical.Setting.ScaleRange : new RangeD() };
			return current;
		}

		/// <summary>
		/// A change of data assignment on either axis rebuilds the plane from the scope and raises
		/// DefinitionChanged.
		/// </summary>
		void horizontalEditor_DataChanged(object sender, EventArgs args)
		{
			PresentAbstraction();
		}

		void verticalEditor_DataChanged(object sender, EventArgs args)
		{
			PresentAbstraction();
		}

		/// <summary>
		/// Pushes only the horizontal scale to the scope, recomputes AutoRanging, and reports the
		/// change for this axis.
		/// </summary>
		void horizontalEditor_ScaleChanged(object sender, EventArgs args)
		{
			AbstractHorizontalScale();
			onSettingChanged(this, new GraphPlaneChangedEventArgs(GraphPlaneChangedItem.HorizontalScaleSetting));
		}

		void verticalEditor_ScaleChanged(object sender, EventArgs args)
		{
			AbstractVerticalScale();
			onSettingChanged(this, new GraphPlaneChangedEventArgs(GraphPlaneChangedItem.VerticalScaleSetting));
		}

		/// <summary>
		/// A polarity change rewrites the scope range from the whole plane. It is reported as a
		/// HorizontalScaleSetting change.
		/// </summary>
		void horizontalEditor_PolarityChanged(object sender, EventArgs args)
		{
			AbstractRange();
			onSettingChanged(this, new GraphPlaneChangedEventArgs(GraphPlaneChangedItem.HorizontalScaleSetting));
		}

		void verticalEditor_PolarityChanged(object sender, EventArgs args)
		{
			AbstractRange();
			onSettingChanged(this, new GraphPlaneChangedEventArgs(GraphPlaneChangedItem.VerticalScaleSetting));
		}

		/// <summary>
		/// A reversed axis swaps the min and max sent to the scope, so the range must be rewritten.
		/// </summary>
		void horizontalEditor_DirectionChanged(object sender, EventArgs args)
		{
			AbstractRange();
			onSettingChanged(this, new GraphPlaneChangedEventArgs(GraphPlaneChangedItem.HorizontalDirection));
		}

		void verticalEditor_DirectionChanged(object sender, EventArgs args)
		{
			AbstractRange();
			onSettingChanged(this, new GraphPlaneChangedEventArgs(GraphPlaneChangedItem.VerticalDirection));
		}

		/// <summary>
		/// Derives each axis from the scope's raw bounds. For example, x1=5 and x2=-1 give
		/// PlusMinus (the product is negative), base range (-1, 5) and Reverse (5 &gt; -1).
		/// ScaleRange is assigned only when the scope is not autoranging.
		/// </summary>
		static void SetUp(GraphPlaneSetting graphPlane, IScopeSetting<double, double> source)
		{
			double x1 = source.Range.Minimum.X;
			double x2 = source.Range.Maximum.X;
			graphPlane.Horizontal.Setting.Scale = Convert(source.Scale.X);
			graphPlane.Horizontal.Setting.Polarity = ConvertToPolarity(x1, x2);
			graphPlane.Horizontal.Setting.BaseRange = ConvertToRangeD(x1, x2);
			graphPlane.Horizontal.Setting.Direction = ConvertToDirection(x1, x2);
			if (!source.AutoRanging)
			{
				graphPlane.Horizontal.Setting.ScaleRange = x1 * x2 > 0 ? ConvertToRangeD(x1, x2) : graphPlane.Horizontal.Setting.BaseRange;
			}
			double y1 = source.Range.Minimum.Y;
			double y2 = source.Range.Maximum.Y;
			graphPlane.Vertical.Setting.Scale = Convert(source.Scale.Y);
			graphPlane.Vertical.Setting.Polarity = ConvertToPolarity(y1, y2);
			graphPlane.Vertical.Setting.BaseRange = ConvertToRangeD(y1, y2);
			graphPlane.Vertical.Setting.Direction = ConvertToDirection(y1, y2);
			if (!source.AutoRanging)
			{
				graphPlane.Vertical.Setting.ScaleRange = y1 * y2 > 0 ? ConvertToRangeD(y1, y2) : graphPlane.Vertical.Setting.BaseRange;
			}
		}

		/// <summary>
		/// Any ScopeScale other than Linear or Log throws InvalidOperationException.
		/// </summary>
		static AxisScale Convert(ScopeScale scale)
		{
			switch (scale)
			{
				case ScopeScale.Linear:
					return AxisScale.Linear;
				case ScopeScale.Log:
					return AxisScale.Log;
				default:
					throw new InvalidOperationException();
			}
		}

		/// <summary>
		/// Any AxisScale other than Linear or Log throws InvalidOperationException.
		/// </summary>
		static ScopeScale Convert(AxisScale scale)
		{
			switch (scale)
			{
				case AxisScale.Linear:
					return ScopeScale.Linear;
				case AxisScale.Log:
					return ScopeScale.Log;
				default:
					throw new InvalidOperationException();
			}
		}

		static Range<double, double> Convert(GraphPlaneSetting plane)
		{
			return Convert(
				plane.Horizontal.Setting.ScaleRange, plane.Horizontal.Setting.Direction,
				plane.Vertical.Setting.ScaleRange, plane.Vertical.Setting.Direction);
		}

		/// <summary>
		/// Undoes the sorting done by ConvertToRangeD. For example, range (-1, 5) on a Reverse axis
		/// gives minimum 5 and maximum -1, which ConvertToDirection reads back as Reverse.
		/// </summary>
		static Range<double, double> Convert(RangeD horizontalRange, AxisDirection horizontalDirection, RangeD verticalRange, AxisDirection verticalDirection)
		{
			Sample<double, double> minimum = new Sample<double, double>();
			Sample<double, double> maximum = new Sample<double, double>();
			minimum.X = horizontalDirection == AxisDirection.Forward ? horizontalRange.Min : horizontalRange.Max;
			maximum.X = horizontalDirection == AxisDirection.Forward ? horizontalRange.Max : horizontalRange.Min;
			minimum.Y = verticalDirection == AxisDirection.Forward ? verticalRange.Min : verticalRange.Max;
			maximum.Y = verticalDirection == AxisDirection.Forward ? verticalRange.Max : verticalRange.Min;
			return new Range<double, double>(minimum, maximum);
		}

		/// <summary>
		/// Always yields Min &lt;= Max, whatever the order of the arguments.
		/// </summary>
		static RangeD ConvertToRangeD(double lhs, double rhs)
		{
			return new RangeD(Math.Min(lhs,rhs), Math.Max(lhs,rhs));
		}

		/// <summary>
		/// A negative product means mixed signs, as in (-2, 3), which gives PlusMinus. A zero
		/// product falls back to the sum of signs: (0, 5) gives Plus, (-3, 0) gives Minus and (0,
		/// 0) gives PlusMinus. A positive product means both bounds share a sign: (-5, -2) gives
		/// Minus. Tiny bounds whose product underflows to 0 take the zero path. A NaN bound makes
		/// Math.Sign throw ArithmeticException.
		/// </summary>
		static AxisPolarity ConvertToPolarity(double lhs, double rhs)
		{
			int total = Math.Sign(lhs * rhs);
			switch (total)
			{
				case -1:
					return AxisPolarity.PlusMinus;
				case 0:
					switch (Math.Sign(lhs) + Math.Sign(rhs))
					{
						case -1:
							return AxisPolarity.Minus;
						case 0:
							return AxisPolarity.PlusMinus;
						default:
							return AxisPolarity.Plus;
					}
				default:
					int sign = Math.Sign(lhs + rhs);
					if (sign == -1)
					{
						return AxisPolarity.Minus;
					}
					else
					{
						return AxisPolarity.Plus;
					}
			}
		}

		/// <summary>
		/// Equal bounds count as Forward.
		/// </summary>
		static AxisDirection ConvertToDirection(double lhs, double rhs)
		{
			return lhs <= rhs ? AxisDirection.Forward : AxisDirection.Reverse;
		}

		static void Fallback(object sender, EventArgs args)
		{
			// do nothing
		}
        
        /// <summary>
        /// Returns a new two-element array on each call, with the horizontal scale first.
        /// </summary>
        public AxisScale[] GetAxisScales()
        {
            AxisScale[] currentSetting = new AxisScale[]{ plane.Horizontal.Setting.Scale, plane.Vertical.Setting.Scale};
            return currentSetting;
        }
	}

	/// <summary>
	/// Grid and zoom styles are owned by each instance and cloned with it. The colour and pens come
	/// from a shared singleton, so every instance returns the same values.
	/// </summary>
	public class GraphPlaneStyleSetting : ICloneable
	{
		GraphGridStyleSetting grid;
		GraphZoomStyleSetting zoom;

		public GraphPlaneStyleSetting()
		{
			grid = new GraphGridStyleSetting();
			zoom = new GraphZoomStyleSetting();
		}

		/// <summary>
		/// Copy constructor used by Clone. It clones both grid and zoom through their own Clone
		/// methods.
		/// </summary>
		GraphPlaneStyleSetting(GraphPlaneStyleSetting x)
		{
			this.grid = (GraphGridStyleSetting)x.grid.Clone();
			this.zoom = (GraphZoomStyleSetting)x.zoom.Clone();
		}

		public GraphGridStyleSetting Grid { get { return grid; } }
		public GraphZoomStyleSetting Zoom { get { return zoom; } }

		public Color BackColor
		{
			get { return GraphicTraitsController.Singleton.Background; }
		}

		public Pen FramePen
		{
			get { return GraphicTraitsController.Singleton.Frame; }
		}

		public Pen GridFramePen
		{
			get { return GraphicTraitsController.Singleton.Grid; }
		}

		public virtual object Clone()
		{
			return new GraphPlaneStyleSetting(this);
		}
	}
}
