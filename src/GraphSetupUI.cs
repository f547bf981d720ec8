/*
 * A WinForms user control that puts a graph canvas inside a tool strip container and hands its
 * strips to callers only through adaptor objects behind interfaces. The constructor first lets
 * InitializeComponent build every control. It then wraps the two axis strips, the fourteen graph
 * tool buttons and six arithmetic rows in adaptors, which the interface properties return. One
 * ToolTip instance, owned here and released in Dispose, carries the axis button hints. The
 * run-time auto scale menu items toggle their own checks and report the combined axis flags
 * through a delegate the caller assigns.
 */
using System.Drawing;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
  /// <summary>
  /// Graph panel control. Callers configure it through IGraphSetupUI, inject a shared itemizer and
  /// messenger through IItemizing and IMessaging, and anchor popups with IAnchorUI.
  /// </summary>
  public class GraphSetupUI : UserControl, IGraphSetupUI, IItemizing, IMessaging, IAnchorUI {
    
    #region Constructor
    /// <summary>
    /// The order of steps matters. Every adaptor below receives designer fields, so
    /// InitializeComponent must run first or they would all get null controls.
    /// </summary>
    public GraphSetupUI()  {
      InitializeComponent();

      // Created before the axis adaptors because SyncButtonToolTip registers hints on it while
      // their arguments are being evaluated.
      this.tooltip = new ToolTip();
      // The horizontal adaptor gets its strip, an image list keyed Linear, Log, Plus, Minus,
      // PlusMinus, LeftToRight and RightToLeft, and the name field's coordinator. The three inner
      // buttons come in the order scale, polarity, direction.
      this.horizontalAxisSetup = new HorizontalGraphAxisSetupUIAdaptor(this.horizontalAxisSetupStrip, this.horizontalImageList,
        this.horizontalDataNameField.DataNameFieldCoordinator, SyncButtonToolTip(this.tooltip, this.horizontalScaleButton),
        SyncButtonToolTip(this.tooltip, this.horizontalPolarityButton), SyncButtonToolTip(this.tooltip, this.horizontalDirectionButton));
      // Mirrors the horizontal setup. The vertical image list uses BottomUp and TopDown where the
      // horizontal one has LeftToRight and RightToLeft.
      this.verticalAxisSetup = new VerticalGraphAxisSetupUIAdaptor(this.verticalAxisSetupStrip, this.verticalImageList,
        this.verticalDataNameField.DataNameFieldCoordinator, SyncButtonToolTip(this.tooltip, this.verticalScaleButton),
        SyncButtonToolTip(this.tooltip, this.verticalPolarityButton), SyncButtonToolTip(this.tooltip, this.verticalDirectionButton));

      // This must come before GraphToolSetupUI is built, because the trace style adaptor's first
      // argument is looked up as graphToolStrip.ImageList.Images["GraphBackGround"].
      this.graphToolStrip.ImageList = this.graphToolImageList;
      
      // One adaptor per graphToolStrip button. The argument order must match the GraphToolSetupUI
      // constructor's parameter list. The trace style adaptor also gets a fresh
      // WorkingTraceStyleSetting.
      this.graphToolSetup = new GraphToolSetupUI(
        new GraphTraceStyleUIAdaptor(this.graphToolStrip.ImageList.Images["GraphBackGround"], 
        new WorkingTraceStyleSetting(), this.traceStyleButton),
        new GraphAutoScalingUIAdaptor(autoScalingButton),
        new GraphUndoScalingUIAdaptor(this.undoScalingButton),
        new GraphRedoScalingUIAdaptor(this.redoScalingButton),
        new GraphStopConditionUIAdaptor(this.stopConditionButton),
        new GraphTraceDataRecorderUIAdaptor(this.traceDataRecoderButton),
        new TraceCaptureUIAdaptor(this.traceCaptureButton),
        new ReferenceTraceUIAdaptor(this.referenceTraceButton),
        new TraceTrackerUIAdaptor(this.traceTrackerButton),
        new GraphTraceMarkerUIAdaptor(this.traceMarkerButton),
        new GraphTraceTangentLineUIAdaptor(this.traceTangentLineButton),
        new GraphTraceRegressionLineUIAdaptor(this.traceRegressionLineButton),
        new WaveformMonitorUIAdaptor(this.waveformMonitorButton),
        new GraphConfigurationUIAdaptor(this.configurationButton)
        );

      // Array index i maps to the row labelled "i+1.". Index 0 is op1st and index 5 is op6th,
      // whatever order the strips were added to the top panel. All six strips start hidden.
      this.arithmeticSetups = new IArithmeticSetupUI[]{
        new ArithmeticSetupUIAdaptor(this.op1stToolStrip, this.op1stID, this.op1stUnit, this.op1stLhs, this.op1stArithmetic, this.op1stRhs),
        new ArithmeticSetupUIAdaptor(this.op2ndToolStrip, this.op2ndID, this.op2ndUnit, this.op2ndLhs, this.op2ndArithmetic, this.op2ndRhs),
        new ArithmeticSetupUIAdaptor(this.op3rdToolStrip, this.op3rdID, this.op3rdUnit, this.op3rdLhs, this.op3rdArithmetic, this.op3rdRhs),
        new ArithmeticSetupUIAdaptor(this.op4thToolStrip, this.op4thID, this.op4thUnit, this.op4thLhs, this.op4thArithmetic, this.op4thRhs),
        new ArithmeticSetupUIAdaptor(this.op5thToolStrip, this.op5thID, this.op5thUnit, this.op5thLhs, this.op5thArithmetic, this.op5thRhs),
        new ArithmeticSetupUIAdaptor(this.op6thToolStrip, this.op6thID, this.op6thUnit, this.op6thLhs, this.op6thArithmetic, this.op6thRhs)
      };

      // Replaces the designer's Black content panel colour with the controller's colour.
      // ApplyBackgroundColor repeats this later.
      this.toolStripContainer.ContentPanel.BackColor = GraphicTraitsController.Singleton.Background;
    }
    #endregion


    #region GraphSetupUI implementation
    #region IItemizing implementation
    /// <summary>
    /// The vertical and horizontal data name fields share one itemizer. The cast assumes each
    /// field's DataNameFieldCoordinator also implements ITextFieldCoordinator; if it does not, the cast
    /// throws InvalidCastException.
    /// </summary>
    public void SetItemizer(IItemizer itemizer){
      ((ITextFieldCoordinator)this.verticalDataNameField.DataNameFieldCoordinator).Itemizer = itemizer;
      ((ITextFieldCoordinator)this.horizontalDataNameField.DataNameFieldCoordinator).Itemizer = itemizer;
    }
    #endregion
    
    #region IMessaging implementation
    /// <summary>
    /// Uses the same cast pattern as SetItemizer, so both axis name fields report through one
    /// messenger.
    /// </summary>
    public void SetMessenger(IMessenger messenger){
      ((ITextFieldCoordinator)this.verticalDataNameField.DataNameFieldCoordinator).Messenger = messenger;
      ((ITextFieldCoordinator)this.horizontalDataNameField.DataNameFieldCoordinator).Messenger = messenger;
    }
    #endregion

    #region IGraphSetupUI implementation
    /// <summary>
    /// Returns the designer-created canvas, which is docked to fill the container's content panel.
    /// </summary>
    public GraphCanvas Canvas{
      get{
        return graphCanvas;
      }
    }

    /// <summary>
    /// Returns the field's array reference rather than a copy, so assigning an element changes what
    /// every later caller sees.
    /// </summary>
    public IArithmeticSetupUI[] Arithmetics{
      get{
        return arithmeticSetups;
      }
    }

    public IHorizontalAxisSetupUI HorizontalAxis{
      get{
        return horizontalAxisSetup;
      }
    }

    public IVerticalAxisSetupUI VerticalAxis{
      get{
        return verticalAxisSetup;
      }
    }

    /// <summary>
    /// This property and those below it simply forward to the matching accessor of the private
    /// GraphToolSetupUI built in the constructor.
    /// </summary>
    public IGraphTraceStyleUI Trace{
      get{
        return this.graphToolSetup.TraceStyle;
      }
    }

    public IGraphAutoScalingUI AutoScaling{
      get{
        return this.graphToolSetup.AutoScaling;
      }
    }

    public IGraphUndoScalingUI UndoScaling{
      get{
        return this.graphToolSetup.UndoScaling;
      }
    }

    public IGraphRedoScalingUI RedoScaling{
      get{
        return this.graphToolSetup.RedoScaling;
      }
    }

    public IGraphStopConditionUI StopCondition{
      get{
        return this.graphToolSetup.StopCondition;
      }
    }

    public IToolDialogLauncherUI TraceDataRecorder{
      get{
        return this.graphToolSetup.TraceDataRecorder;
      }
    }

    public ITraceCaptureUI TraceCapture{
      get{
        return this.graphToolSetup.TraceCapture;
      }
    }

    public IToolDialogLauncherUI ReferenceTrace{
      get{
        return this.graphToolSetup.ReferenceTrace;
      }
    }

    public IToolDialogLauncherUI TraceTracker{
      get{
        return this.graphToolSetup.TraceTracker;
      }
    }

    public IGraphTraceMarkerUI TraceMarker{
      get{
        return this.graphToolSetup.TraceMarker;
      }
    }

    public IGraphTraceTangentLineUI TraceTangentLine{
      get{
        return this.graphToolSetup.TraceTangentLine;
      }
    }

    public IGraphTraceRegressionLineUI TraceRegressionLine{
      get{
        return this.graphToolSetup.TraceRegressionLine;
      }
    }

    public IToolDialogLauncherUI WaveformMonitor{
      get{
        return this.graphToolSetup.WaveformMonitor;
      }
    }

    public IToolDialogLauncherUI Configuration{
      get{
        return this.graphToolSetup.Configuration;
      }
    }

    /// <summary>
    /// Call this after the controller's Background changes. Only the content panel is recoloured
    /// here; the canvas and strips are left as they are.
    /// </summary>
    public void ApplyBackgroundColor(){
      this.toolStripContainer.ContentPanel.BackColor = GraphicTraitsController.Singleton.Background;
    }
    #endregion

    /// <summary>
    /// Copies the item's ToolTipText onto its inner Button through the shared ToolTip, then returns
    /// that button so the call can sit inline as a constructor argument. The text is read once, so
    /// later changes to ToolTipText are not passed on.
    /// </summary>
    private static GraphSetupUIButton SyncButtonToolTip(ToolTip tip, GraphSetupUIButtonToolStripItem item) {
      tip.SetToolTip(item.Button, item.ToolTipText);
      return item.Button;
    }
    #endregion

    #region IAnchorUI implementation
    /// <summary>
    /// An explicit implementation, reachable only through IAnchorUI. It converts a point in this
    /// control's client coordinates to screen coordinates.
    /// </summary>
    Point IAnchorUI.PointToScreen(Point point) {
      return this.PointToScreen(point);
    }
    #endregion

    #region Attributes
    /// <summary>
    /// All five fields are readonly and assigned once in the constructor. The adaptors keep the
    /// designer controls they wrap.
    /// </summary>
    private readonly ToolTip tooltip;
    private readonly HorizontalGraphAxisSetupUIAdaptor horizontalAxisSetup;
    private readonly VerticalGraphAxisSetupUIAdaptor verticalAxisSetup;
    private readonly GraphToolSetupUI graphToolSetup;
    private readonly IArithmeticSetupUI[] arithmeticSetups;
    #endregion

    /// <summary>
    /// Must be assigned before the user clicks either run-time auto scale item, because
    /// SetRunTimeAutoScaleModeCommon invokes it without checking.
    /// </summary>
    public Action<RunTimeAutoScaleMode> SetRunTimeAutoScaleMode {
      get;
      set;
    }

    /// <summary>
    /// The designer does not set CheckOnClick, so the handler flips Checked itself before
    /// reporting.
    /// </summary>
    private void runTimeAutoScaleXButton_Click(object sender, EventArgs e) {
      this.runTimeAutoScaleXButton.Checked = !this.runTimeAutoScaleXButton.Checked;
      this.SetRunTimeAutoScaleModeCommon();
    }
    /// <summary>
    /// Same as the X handler. Both end in the shared method so each click reports both axes.
    /// </summary>
    private void runTimeAutoScaleYButton_Click(object sender, EventArgs e) {
      this.runTimeAutoScaleYButton.Checked = !this.runTimeAutoScaleYButton.Checked;
      this.SetRunTimeAutoScaleModeCommon();
    }

    /// <summary>
    /// Builds the mode from both items' current checks, not just the one clicked. For example, X
    /// checked and Y unchecked gives None | XAxis = XAxis; with both checked it gives XAxis |
    /// YAxis.
    /// </summary>
    private void SetRunTimeAutoScaleModeCommon() {

      RunTimeAutoScaleMode mode = RunTimeAutoScaleMode.None;
      if( this.runTimeAutoScaleXButton.Checked ) {
        mode |= RunTimeAutoScaleMode.XAxis;
      }
      if( this.runTimeAutoScaleYButton.Checked ) {
        mode |= RunTimeAutoScaleMode.YAxis;
      }

      this.SetRunTimeAutoScaleMode(mode);
    }

    /// <summary>
    /// Passing true hides the undo and redo scaling buttons, and false shows them again. No other
    /// button is affected.
    /// </summary>
    public void FixedLayout(bool fixedFlag) {
      this.undoScalingButton.Visible = !fixedFlag;
      this.redoScalingButton.Visible = !fixedFlag;
    }

    #region GraphToolSetupUI Inner Class
    /// <summary>
    /// Holds the fourteen graph tool adaptors behind their interfaces. Five of them (recorder,
    /// reference trace, tracker, waveform monitor, configuration) are exposed only as
    /// IToolDialogLauncherUI.
    /// </summary>
    private class GraphToolSetupUI {
      #region Constructor
      /// <summary>
      /// Parameters take the concrete adaptor types, but the fields keep only interface views.
      /// Outside code never sees the adaptor classes.
      /// </summary>
      public GraphToolSetupUI(GraphTraceStyleUIAdaptor traceStyle, GraphAutoScalingUIAdaptor autoScaling,
        GraphUndoScalingUIAdaptor undoScaling, GraphRedoScalingUIAdaptor redoScaling, GraphStopConditionUIAdaptor stopCondition, GraphTraceDataRecorderUIAdaptor traceDataRecorder, 
        TraceCaptureUIAdaptor traceCapture, ReferenceTraceUIAdaptor referenceTrace, TraceTrackerUIAdaptor traceTracker, GraphTraceMarkerUIAdaptor traceMarker, 
        GraphTraceTangentLineUIAdaptor traceTangentLine, GraphTraceRegressionLineUIAdaptor traceRegressionLine, WaveformMonitorUIAdaptor waveformMonitor, GraphConfigurationUIAdaptor configuration) {

        // Every argument passes through Typesafe.ThrowForNull before it is stored.
        this.traceStyle = Typesafe.ThrowForNull<GraphTraceStyleUIAdaptor>(traceStyle);
        this.autoScaling = Typesafe.ThrowForNull<GraphAutoScalingUIAdaptor>(autoScaling);
        this.undoScaling = Typesafe.ThrowForNull<GraphUndoScalingUIAdaptor>(undoScaling);
        this.redoScaling = Typesafe.ThrowForNull<GraphRedoScalingUIAdaptor>(redoScaling);
        this.stopCondition = Typesafe.ThrowForNull<GraphStopConditionUIAdaptor>(stopCondition);
        this.traceDataRecorder = Typesafe.ThrowForNull<GraphTraceDataRecorderUIAdaptor>(traceDataRecorder);
        this.traceCapture = Typesafe.ThrowForNull<TraceCaptureUIAdaptor>(traceCapture);
        this.referenceTrace = Typesafe.ThrowForNull<ReferenceTraceUIAdaptor>(referenceTrace);
        this.traceTracker = Typesafe.ThrowForNull<TraceTrackerUIAdaptor>(traceTracker);
        this.traceMarker = Typesafe.ThrowForNull<GraphTraceMarkerUIAdaptor>(traceMarker);
        this.traceTangentLine = Typesafe.ThrowForNull<GraphTraceTangentLineUIAdaptor>(traceTangentLine);
        this.traceRegressionLine = Typesafe.ThrowForNull<GraphTraceRegressionLineUIAdaptor>(traceRegressionLine);
        this.waveformMonitor = Typesafe.ThrowForNull<WaveformMonitorUIAdaptor>(waveformMonitor);
        this.configuration = Typesafe.ThrowForNull<GraphConfigurationUIAdaptor>(configuration);
      }
      #endregion

      #region Accesser Implementation
      /// <summary>
      /// These accessors return the stored fields unchanged; GraphSetupUI forwards its own
      /// properties to them.
      /// </summary>
      public IGraphTraceStyleUI TraceStyle {
        get {
          return this.traceStyle;
        }
      }

      public IGraphAutoScalingUI AutoScaling {
        get {
          return this.autoScaling;
        }
      }

      public IGraphUndoScalingUI UndoScaling {
        get {
          return this.undoScaling;
        }
      }

      public IGraphRedoScalingUI RedoScaling {
        get {
          return this.redoScaling;
        }
      }

      public IGraphStopConditionUI StopCondition {
        get {
          return this.stopCondition;
        }
      }

      public IToolDialogLauncherUI TraceDataRecorder {
        get {
          return this.traceDataRecorder;
        }
      }

      public ITraceCaptureUI TraceCapture {
        get {
          return this.traceCapture;
        }
      }

      public IToolDialogLauncherUI ReferenceTrace {
        get {
          return this.referenceTrace;
        }
      }

      public IToolDialogLauncherUI TraceTracker {
        get {
          return this.traceTracker;
        }
      }

      public IGraphTraceMarkerUI TraceMarker {
        get {
          return this.traceMarker;
        }
      }

      public IGraphTraceTangentLineUI TraceTangentLine {
        get {
          return this.traceTangentLine;
        }
      }

      public IGraphTraceRegressionLineUI TraceRegressionLine {
        get {
          return this.traceRegressionLine;
        }
      }

      public IToolDialogLauncherUI WaveformMonitor {
        get {
          return this.waveformMonitor;
        }
      }

      public IToolDialogLauncherUI Configuration {
        get {
          return this.configuration;
        }
      }
      #endregion

      #region Attributes
      /// <summary>
      /// Assigned only in the constructor. Nothing else in the class writes them.
      /// </summary>
      private IGraphTraceStyleUI traceStyle;
      private IGraphAutoScalingUI autoScaling;
      private IGraphUndoScalingUI undoScaling;
      private IGraphRedoScalingUI redoScaling;
      private IGraphStopConditionUI stopCondition;
      private IToolDialogLauncherUI traceDataRecorder;
      private ITraceCaptureUI traceCapture;
      private IToolDialogLauncherUI referenceTrace;
      private IToolDialogLauncherUI traceTracker;
      private IGraphTraceMarkerUI traceMarker;
      private IGraphTraceTangentLineUI traceTangentLine;
      private IGraphTraceRegressionLineUI traceRegressionLine;
      private IToolDialogLauncherUI waveformMonitor;
      private IToolDialogLauncherUI configuration;
      #endregion
    }
    #endregion

    #region Disposable Implementation
    /// <summary>
    /// The tooltip is not registered in components, so it is disposed explicitly here. The three
    /// image lists were built with components and go with components.Dispose(). Since
    /// InitializeComponent always assigns components, the null check only matters if construction
    /// failed before that point.
    /// </summary>
    protected override void Dispose(bool disposing){
      if (disposing && (components != null)){
        this.tooltip.Dispose();
        components.Dispose();
      }
      base.Dispose(disposing);
    }
    #endregion

    #region Component Designer
    /// <summary>
    /// The container that owns the three image lists created in InitializeComponent.
    /// </summary>
    private System.ComponentModel.IContainer components;

    /// <summary>
    /// Its bottom panel holds the vertical axis, graph tool and horizontal axis strips, the top
    /// panel holds the six arithmetic rows, and the content panel holds the canvas.
    /// </summary>
    private System.Windows.Forms.ToolStripContainer toolStripContainer;
    private Agilent.B1500.GuiModels.ExtToolStrip horizontalAxisSetupStrip;
    private Agilent.B1500.GuiModels.ExtToolStrip verticalAxisSetupStrip;
    private Agilent.B1500.GuiModels.ExtToolStrip graphToolStrip;
    /// <summary>
    /// An axis name field. Its DataNameFieldCoordinator is handed to the horizontal adaptor and
    /// must also be an ITextFieldCoordinator for SetItemizer and SetMessenger.
    /// </summary>
    private Agilent.B1500.Test.Operation.TracerTest.AxisDataNameSetupToolStripItem horizontalDataNameField;
    private System.Windows.Forms.ToolStripButton traceStyleButton;
    private System.Windows.Forms.ToolStripButton configurationButton;
    private Agilent.B1500.Test.Operation.TracerTest.AxisDataNameSetupToolStripItem verticalDataNameField;
    private Agilent.B1500.Test.Operation.TracerTest.GraphCanvas graphCanvas;
    /// <summary>
    /// Each GraphSetupUIButtonToolStripItem wraps a Button. Only that inner Button reaches the axis
    /// adaptors, through SyncButtonToolTip.
    /// </summary>
    private Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem verticalDirectionButton;
    private Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem verticalScaleButton;
    private Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem verticalPolarityButton;
    private Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem horizontalDirectionButton;
    private Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem horizontalScaleButton;
    private Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem horizontalPolarityButton;
    private System.Windows.Forms.ToolStripButton stopConditionButton;
    private System.Windows.Forms.ToolStripButton traceDataRecoderButton;
    private System.Windows.Forms.ToolStripButton traceMarkerButton;
    private System.Windows.Forms.ToolStripButton traceTangentLineButton;
    private System.Windows.Forms.ToolStripButton traceRegressionLineButton;
    private System.Windows.Forms.ToolStripButton traceTrackerButton;
    private System.Windows.Forms.ToolStripButton referenceTraceButton;
    private System.Windows.Forms.ToolStripButton traceCaptureButton;
    private System.Windows.Forms.ToolStripButton waveformMonitorButton;
    private System.Windows.Forms.ToolStripButton redoScalingButton;
    private System.Windows.Forms.ToolStripButton undoScalingButton;
    /// <summary>
    /// A split button whose drop-down holds the two run-time auto scale items. The button itself
    /// goes to GraphAutoScalingUIAdaptor.
    /// </summary>
    private System.Windows.Forms.ToolStripSplitButton autoScalingButton;
    private System.Windows.Forms.ToolStripMenuItem runTimeAutoScaleYButton;
    private System.Windows.Forms.ToolStripMenuItem runTimeAutoScaleXButton;

    /// <summary>
    /// Each arithmetic row reads: index label, ID box, unit box between bracket labels, "=", left
    /// operand, operator button, right operand. Only the strip, ID, unit, operands and operator
    /// reach the adaptor; the other labels are static text.
    /// </summary>
    private System.Windows.Forms.ToolStrip op3rdToolStrip;
    private System.Windows.Forms.ToolStripLabel op3rdIndex;
    private System.Windows.Forms.ToolStripTextBox op3rdID;
    private System.Windows.Forms.ToolStripLabel op3rdUnitLeftBracket;
    private System.Windows.Forms.ToolStripTextBox op3rdUnit;
    private System.Windows.Forms.ToolStripLabel op3rdUnitRightBracket;
    private System.Windows.Forms.ToolStripLabel op3rdSubstitution;
    private System.Windows.Forms.ToolStripTextBox op3rdLhs;
    private System.Windows.Forms.ToolStripButton op3rdArithmetic;
    private System.Windows.Forms.ToolStripTextBox op3rdRhs;

    private System.Windows.Forms.ToolStrip op4thToolStrip;
    private System.Windows.Forms.ToolStripLabel op4thIndex;
    private System.Windows.Forms.ToolStripTextBox op4thID;
    private System.Windows.Forms.ToolStripLabel op4thUnitLeftBracket;
    private System.Windows.Forms.ToolStripTextBox op4thUnit;
    private System.Windows.Forms.ToolStripLabel op4thUnitRightBracket;
    private System.Windows.Forms.ToolStripLabel op4thSubstitution;
    private System.Windows.Forms.ToolStripTextBox op4thLhs;
    private System.Windows.Forms.ToolStripButton op4thArithmetic;
    private System.Windows.Forms.ToolStripTextBox op4thRhs;

    private System.Windows.Forms.ToolStrip op5thToolStrip;
    private System.Windows.Forms.ToolStripLabel op5thIndex;
    private System.Windows.Forms.ToolStripTextBox op5thID;
    private System.Windows.Forms.ToolStripLabel op5thUnitLeftBracket;
    private System.Windows.Forms.ToolStripTextBox op5thUnit;
    private System.Windows.Forms.ToolStripLabel op5thUnitRightBracket;
    private System.Windows.Forms.ToolStripLabel op5thSubstitution;
    private System.Windows.Forms.ToolStripTextBox op5thLhs;
    private System.Windows.Forms.ToolStripButton op5thArithmetic;
    private System.Windows.Forms.ToolStripTextBox op5thRhs;

    private System.Windows.Forms.ToolStrip op6thToolStrip;
    private System.Windows.Forms.ToolStripLabel op6thIndex;
    private System.Windows.Forms.ToolStripTextBox op6thID;
    private System.Windows.Forms.ToolStripLabel op6thUnitLeftBracket;
    private System.Windows.Forms.ToolStripTextBox op6thUnit;
    private System.Windows.Forms.ToolStripLabel op6thUnitRightBracket;
    private System.Windows.Forms.ToolStripLabel op6thSubstitution;
    private System.Windows.Forms.ToolStripTextBox op6thLhs;
    private System.Windows.Forms.ToolStripButton op6thArithmetic;
    private System.Windows.Forms.ToolStripTextBox op6thRhs;

    private System.Windows.Forms.ToolStrip op2ndToolStrip;
    private System.Windows.Forms.ToolStripLabel op2ndIndex;
    private System.Windows.Forms.ToolStripTextBox op2ndID;
    private System.Windows.Forms.ToolStripLabel op2ndUnitLeftBracket;
    private System.Windows.Forms.ToolStripTextBox op2ndUnit;
    private System.Windows.Forms.ToolStripLabel op2ndUnitRightBracket;
    private System.Windows.Forms.ToolStripLabel op2ndSubstitution;
    private System.Windows.Forms.ToolStripTextBox op2ndLhs;
    private System.Windows.Forms.ToolStripButton op2ndArithmetic;
    private System.Windows.Forms.ToolStripTextBox op2ndRhs;

    private System.Windows.Forms.ToolStrip op1stToolStrip;
    private System.Windows.Forms.ToolStripLabel op1stIndex;
    private System.Windows.Forms.ToolStripTextBox op1stID;
    private System.Windows.Forms.ToolStripLabel op1stUnitLeftBracket;
    private System.Windows.Forms.ToolStripTextBox op1stUnit;
    private System.Windows.Forms.ToolStripLabel op1stUnitRightBracket;
    private System.Windows.Forms.ToolStripLabel op1stSubstitution;
    private System.Windows.Forms.ToolStripTextBox op1stLhs;
    private System.Windows.Forms.ToolStripButton op1stArithmetic;
    private System.Windows.Forms.ToolStripTextBox op1stRhs;
    
    /// <summary>
    /// The keys are assigned by image position in InitializeComponent. The axis adaptors receive
    /// these lists, and the constructor looks up graphToolImageList's "GraphBackGround" by name, so
    /// renaming a key changes what is found.
    /// </summary>
    private System.Windows.Forms.ImageList verticalImageList;
    private System.Windows.Forms.ImageList horizontalImageList;
    private System.Windows.Forms.ImageList graphToolImageList;

    /// <summary>
    /// Creates every control and suspends layout on the container, strips and this control. It then
    /// sets properties and wires both run-time auto scale click handlers before resuming layout in
    /// the same order. Every arithmetic strip starts with Visible false. op2nd sits at y 25, op1st
    /// at y 50, and the rest at y 0 in the top panel.
    /// </summary>
    private void InitializeComponent(){
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(GraphSetupUI));
      this.toolStripContainer = new System.Windows.Forms.ToolStripContainer();
      this.verticalAxisSetupStrip = new Agilent.B1500.GuiModels.ExtToolStrip();
      this.verticalDirectionButton = new Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem();
      this.verticalDataNameField = new Agilent.B1500.Test.Operation.TracerTest.AxisDataNameSetupToolStripItem();
      this.verticalScaleButton = new Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem();
      this.verticalPolarityButton = new Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem();
      this.graphToolStrip = new Agilent.B1500.GuiModels.ExtToolStrip();
      this.traceStyleButton = new System.Windows.Forms.ToolStripButton();
      this.autoScalingButton = new System.Windows.Forms.ToolStripSplitButton();
      this.runTimeAutoScaleYButton = new System.Windows.Forms.ToolStripMenuItem();
      this.runTimeAutoScaleXButton = new System.Windows.Forms.ToolStripMenuItem();
      this.undoScalingButton = new System.Windows.Forms.ToolStripButton();
      this.redoScalingButton = new System.Windows.Forms.ToolStripButton();
      this.stopConditionButton = new System.Windows.Forms.ToolStripButton();
      this.traceDataRecoderButton = new System.Windows.Forms.ToolStripButton();
      this.traceCaptureButton = new System.Windows.Forms.ToolStripButton();
      this.referenceTraceButton = new System.Windows.Forms.ToolStripButton();
      this.traceTrackerButton = new System.Windows.Forms.ToolStripButton();
      this.traceMarkerButton = new System.Windows.Forms.ToolStripButton();
      this.traceTangentLineButton = new System.Windows.Forms.ToolStripButton();
      this.traceRegressionLineButton = new System.Windows.Forms.ToolStripButton();
      this.waveformMonitorButton = new System.Windows.Forms.ToolStripButton();
      this.configurationButton = new System.Windows.Forms.ToolStripButton();
      this.horizontalAxisSetupStrip = new Agilent.B1500.GuiModels.ExtToolStrip();
      this.horizontalDirectionButton = new Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem();
      this.horizontalDataNameField = new Agilent.B1500.Test.Operation.TracerTest.AxisDataNameSetupToolStripItem();
      this.horizontalScaleButton = new Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem();
      this.horizontalPolarityButton = new Agilent.B1500.Test.Operation.TracerTest.GraphSetupUIButtonToolStripItem();
      this.graphCanvas = new Agilent.B1500.Test.Operation.TracerTest.GraphCanvas();
      this.op3rdToolStrip = new System.Windows.Forms.ToolStrip();
      this.op3rdIndex = new System.Windows.Forms.ToolStripLabel();
      this.op3rdID = new System.Windows.Forms.ToolStripTextBox();
      this.op3rdUnitLeftBracket = new System.Windows.Forms.ToolStripLabel();
      this.op3rdUnit = new System.Windows.Forms.ToolStripTextBox();
      this.op3rdUnitRightBracket = new System.Windows.Forms.ToolStripLabel();
      this.op3rdSubstitution = new System.Windows.Forms.ToolStripLabel();
      this.op3rdLhs = new System.Windows.Forms.ToolStripTextBox();
      this.op3rdArithmetic = new System.Windows.Forms.ToolStripButton();
      this.op3rdRhs = new System.Windows.Forms.ToolStripTextBox();
      this.op4thToolStrip = new System.Windows.Forms.ToolStrip();
      this.op4thIndex = new System.Windows.Forms.ToolStripLabel();
      this.op4thID = new System.Windows.Forms.ToolStripTextBox();
      this.op4thUnitLeftBracket = new System.Windows.Forms.ToolStripLabel();
      this.op4thUnit = new System.Windows.Forms.ToolStripTextBox();
      this.op4thUnitRightBracket = new System.Windows.Forms.ToolStripLabel();
      this.op4thSubstitution = new System.Windows.Forms.ToolStripLabel();
      this.op4thLhs = new System.Windows.Forms.ToolStripTextBox();
      this.op4thArithmetic = new System.Windows.Forms.ToolStripButton();
      this.op4thRhs = new System.Windows.Forms.ToolStripTextBox();
      this.op5thToolStrip = new System.Windows.Forms.ToolStrip();
      this.op5thIndex = new System.Windows.Forms.ToolStripLabel();
      this.op5thID = new System.Windows.Forms.ToolStripTextBox();
      this.op5thUnitLeftBracket = new System.Windows.Forms.ToolStripLabel();
      this.op5thUnit = new System.Windows.Forms.ToolStripTextBox();
      this.op5thUnitRightBracket = new System.Windows.Forms.ToolStripLabel();
      this.op5thSubstitution = new System.Windows.Forms.ToolStripLabel();
      this.op5thLhs = new System.Windows.Forms.ToolStripTextBox();
      this.op5thArithmetic = new System.Windows.Forms.ToolStripButton();
      this.op5thRhs = new System.Windows.Forms.ToolStripTextBox();
      this.op6thToolStrip = new System.Windows.Forms.ToolStrip();
      this.op6thIndex = new System.Windows.Forms.ToolStripLabel();
      this.op6thID = new System.Windows.Forms.ToolStripTextBox();
      this.op6thUnitLeftBracket = new System.Windows.Forms.ToolStripLabel();
      this.op6thUnit = new System.Windows.Forms.ToolStripTextBox();
      this.op6thUnitRightBracket = new System.Windows.Forms.ToolStripLabel();
      this.op6thSubstitution = new System.Windows.Forms.ToolStripLabel();
      this.op6thLhs = new System.Windows.Forms.ToolStripTextBox();
      this.op6thArithmetic = new System.Windows.Forms.ToolStripButton();
      this.op6thRhs = new System.Windows.Forms.ToolStripTextBox();
      this.op2ndToolStrip = new System.Windows.Forms.ToolStrip();
      this.op2ndIndex = new System.Windows.Forms.ToolStripLabel();
      this.op2ndID = new System.Windows.Forms.ToolStripTextBox();
      this.op2ndUnitLeftBracket = new System.Windows.Forms.ToolStripLabel();
      this.op2ndUnit = new System.Windows.Forms.ToolStripTextBox();
      this.op2ndUnitRightBracket = new System.Windows.Forms.ToolStripLabel();
      this.op2ndSubstitution = new System.Windows.Forms.ToolStripLabel();
      this.op2ndLhs = new System.Windows.Forms.ToolStripTextBox();
      this.op2ndArithmetic = new System.Windows.Forms.ToolStripButton();
      this.op2ndRhs = new System.Windows.Forms.ToolStripTextBox();
      this.op1stToolStrip = new System.Windows.Forms.ToolStrip();
      this.op1stIndex = new System.Windows.Forms.ToolStripLabel();
      this.op1stID = new System.Windows.Forms.ToolStripTextBox();
      this.op1stUnitLeftBracket = new System.Windows.Forms.ToolStripLabel();
      this.op1stUnit = new System.Windows.Forms.ToolStripTextBox();
      this.op1stUnitRightBracket = new System.Windows.Forms.ToolStripLabel();
      this.op1stSubstitution = new System.Windows.Forms.ToolStripLabel();
      this.op1stLhs = new System.Windows.Forms.ToolStripTextBox();
      this.op1stArithmetic = new System.Windows.Forms.ToolStripButton();
      this.op1stRhs = new System.Windows.Forms.ToolStripTextBox();
      this.horizontalImageList = new System.Windows.Forms.ImageList(this.components);
      this.verticalImageList = new System.Windows.Forms.ImageList(this.components);
      this.graphToolImageList = new System.Windows.Forms.ImageList(this.components);
      this.toolStripContainer.BottomToolStripPanel.SuspendLayout();
      this.toolStripContainer.ContentPanel.SuspendLayout();
      this.toolStripContainer.TopToolStripPanel.SuspendLayout();
      this.toolStripContainer.SuspendLayout();
      this.verticalAxisSetupStrip.SuspendLayout();
      this.graphToolStrip.SuspendLayout();
      this.horizontalAxisSetupStrip.SuspendLayout();
      this.op3rdToolStrip.SuspendLayout();
      this.op4thToolStrip.SuspendLayout();
      this.op5thToolStrip.SuspendLayout();
      this.op6thToolStrip.SuspendLayout();
      this.op2ndToolStrip.SuspendLayout();
      this.op1stToolStrip.SuspendLayout();
      this.SuspendLayout();
      // 
      // toolStripContainer
      // 
      // 
      // toolStripContainer.BottomToolStripPanel
      // 
      this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.verticalAxisSetupStrip);
      this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.graphToolStrip);
      this.toolStripContainer.BottomToolStripPanel.Controls.Add(this.horizontalAxisSetupStrip);
      this.toolStripContainer.BottomToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // toolStripContainer.ContentPanel
      // 
      this.toolStripContainer.ContentPanel.BackColor = System.Drawing.Color.Black;
      this.toolStripContainer.ContentPanel.Controls.Add(this.graphCanvas);
      this.toolStripContainer.ContentPanel.Size = new System.Drawing.Size(630, 399);
      this.toolStripContainer.Dock = System.Windows.Forms.DockStyle.Fill;
      this.toolStripContainer.LeftToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.toolStripContainer.Location = new System.Drawing.Point(0, 0);
      this.toolStripContainer.Name = "toolStripContainer";
      this.toolStripContainer.RightToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.toolStripContainer.Size = new System.Drawing.Size(630, 430);
      this.toolStripContainer.TabIndex = 0;
      this.toolStripContainer.Text = "toolStripContainer1";
      // 
      // toolStripContainer.TopToolStripPanel
      // 
      this.toolStripContainer.TopToolStripPanel.Controls.Add(this.op3rdToolStrip);
      this.toolStripContainer.TopToolStripPanel.Controls.Add(this.op6thToolStrip);
      this.toolStripContainer.TopToolStripPanel.Controls.Add(this.op4thToolStrip);
      this.toolStripContainer.TopToolStripPanel.Controls.Add(this.op5thToolStrip);
      this.toolStripContainer.TopToolStripPanel.Controls.Add(this.op2ndToolStrip);
      this.toolStripContainer.TopToolStripPanel.Controls.Add(this.op1stToolStrip);
      this.toolStripContainer.TopToolStripPanel.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      // 
      // verticalAxisSetupStrip
      // 
      this.verticalAxisSetupStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.verticalAxisSetupStrip.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.verticalAxisSetupStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.verticalAxisSetupStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.verticalDirectionButton,
            this.verticalDataNameField,
            this.verticalScaleButton,
            this.verticalPolarityButton});
      this.verticalAxisSetupStrip.Location = new System.Drawing.Point(3, 0);
      this.verticalAxisSetupStrip.Name = "verticalAxisSetupStrip";
      this.verticalAxisSetupStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.verticalAxisSetupStrip.Size = new System.Drawing.Size(149, 31);
      this.verticalAxisSetupStrip.TabIndex = 0;
      this.verticalAxisSetupStrip.TabStop = true;
      // 
      // verticalDirectionButton
      // 
      this.verticalDirectionButton.Button.Location = new System.Drawing.Point(0, 0);
      this.verticalDirectionButton.Button.Margin = new System.Windows.Forms.Padding(0);
      this.verticalDirectionButton.Button.Name = "button";
      this.verticalDirectionButton.Button.Size = new System.Drawing.Size(28, 28);
      this.verticalDirectionButton.Button.TabIndex = 0;
      this.verticalDirectionButton.Button.Text = "graphSetupUIButton1";
      this.verticalDirectionButton.Button.UseVisualStyleBackColor = true;
      this.verticalDirectionButton.Name = "verticalDirectionButton";
      this.verticalDirectionButton.Size = new System.Drawing.Size(28, 28);
      this.verticalDirectionButton.Text = "graphSetupUIButtonToolStripItem1";
      this.verticalDirectionButton.ToolTipText = "Vertical Direction";
      // 
      // verticalDataNameField
      // 
      this.verticalDataNameField.AutoSize = false;
      this.verticalDataNameField.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.verticalDataNameField.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.verticalDataNameField.Name = "verticalDataNameField";
      this.verticalDataNameField.Size = new System.Drawing.Size(53, 28);
      // 
      // verticalScaleButton
      // 
      this.verticalScaleButton.Button.Location = new System.Drawing.Point(0, 0);
      this.verticalScaleButton.Button.Margin = new System.Windows.Forms.Padding(0);
      this.verticalScaleButton.Button.Name = "button";
      this.verticalScaleButton.Button.Size = new System.Drawing.Size(28, 28);
      this.verticalScaleButton.Button.TabIndex = 0;
      this.verticalScaleButton.Button.Text = "graphSetupUIButton1";
      this.verticalScaleButton.Button.UseVisualStyleBackColor = true;
      this.verticalScaleButton.Name = "verticalScaleButton";
      this.verticalScaleButton.Size = new System.Drawing.Size(28, 28);
      this.verticalScaleButton.Text = "graphSetupUIButtonToolStripItem2";
      this.verticalScaleButton.ToolTipText = "Vertical Scale";
      // 
      // verticalPolarityButton
      // 
      this.verticalPolarityButton.Button.Location = new System.Drawing.Point(0, 0);
      this.verticalPolarityButton.Button.Margin = new System.Windows.Forms.Padding(0);
      this.verticalPolarityButton.Button.Name = "button";
      this.verticalPolarityButton.Button.Size = new System.Drawing.Size(28, 28);
      this.verticalPolarityButton.Button.TabIndex = 0;
      this.verticalPolarityButton.Button.Text = "graphSetupUIButton1";
      this.verticalPolarityButton.Button.UseVisualStyleBackColor = true;
      this.verticalPolarityButton.Name = "verticalPolarityButton";
      this.verticalPolarityButton.Size = new System.Drawing.Size(28, 28);
      this.verticalPolarityButton.Text = "graphSetupUIButtonToolStripItem3";
      this.verticalPolarityButton.ToolTipText = "Vertical Polarity";
      // 
      // graphToolStrip
      // 
      this.graphToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.graphToolStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.graphToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.traceStyleButton,
            this.autoScalingButton,
            this.undoScalingButton,
            this.redoScalingButton,
            this.stopConditionButton,
            this.traceDataRecoderButton,
            this.traceCaptureButton,
            this.referenceTraceButton,
            this.traceTrackerButton,
            this.traceMarkerButton,
            this.traceTangentLineButton,
            this.traceRegressionLineButton,
            this.waveformMonitorButton,
            this.configurationButton});
      this.graphToolStrip.Location = new System.Drawing.Point(152, 0);
      this.graphToolStrip.Name = "graphToolStrip";
      this.graphToolStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.graphToolStrip.Size = new System.Drawing.Size(416, 31);
      this.graphToolStrip.TabIndex = 1;
      // 
      // traceStyleButton
      // 
      this.traceStyleButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.traceStyleButton.Image = ((System.Drawing.Image)(resources.GetObject("traceStyleButton.Image")));
      this.traceStyleButton.ImageTransparentColor = System.Drawing.Color.White;
      this.traceStyleButton.Name = "traceStyleButton";
      this.traceStyleButton.Size = new System.Drawing.Size(28, 28);
      this.traceStyleButton.ToolTipText = "Trace Style (Line or Plot)";
      // 
      // autoScalingButton
      // 
      this.autoScalingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.autoScalingButton.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.runTimeAutoScaleYButton,
            this.runTimeAutoScaleXButton});
      this.autoScalingButton.Image = ((System.Drawing.Image)(resources.GetObject("autoScalingButton.Image")));
      this.autoScalingButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.autoScalingButton.Name = "autoScalingButton";
      this.autoScalingButton.Size = new System.Drawing.Size(40, 28);
      this.autoScalingButton.Text = "Auto Scale";
      // 
      // runTimeAutoScaleYButton
      // 
      this.runTimeAutoScaleYButton.Name = "runTimeAutoScaleYButton";
      this.runTimeAutoScaleYButton.Size = new System.Drawing.Size(235, 22);
      this.runTimeAutoScaleYButton.Text = "Run Time Auto Scale on Y Axis";
      this.runTimeAutoScaleYButton.Click += new System.EventHandler(this.runTimeAutoScaleYButton_Click);
      // 
      // runTimeAutoScaleXButton
      // 
      this.runTimeAutoScaleXButton.Name = "runTimeAutoScaleXButton";
      this.runTimeAutoScaleXButton.Size = new System.Drawing.Size(235, 22);
      this.runTimeAutoScaleXButton.Text = "Run Time Auto Scale on X Axis";
      this.runTimeAutoScaleXButton.Click += new System.EventHandler(this.runTimeAutoScaleXButton_Click);
      // 
      // undoScalingButton
      // 
      this.undoScalingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.undoScalingButton.Image = ((System.Drawing.Image)(resources.GetObject("undoScalingButton.Image")));
      this.undoScalingButton.ImageTransparentColor = System.Drawing.Color.White;
      this.undoScalingButton.Name = "undoScalingButton";
      this.undoScalingButton.Size = new System.Drawing.Size(28, 28);
      this.undoScalingButton.ToolTipText = "Undo Scaling";
      // 
      // redoScalingButton
      // 
      this.redoScalingButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.redoScalingButton.Image = ((System.Drawing.Image)(resources.GetObject("redoScalingButton.Image")));
      this.redoScalingButton.ImageTransparentColor = System.Drawing.Color.White;
      this.redoScalingButton.Name = "redoScalingButton";
      this.redoScalingButton.Size = new System.Drawing.Size(28, 28);
      this.redoScalingButton.ToolTipText = "Redo Scaling";
      // 
      // stopConditionButton
      // 
      this.stopConditionButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.stopConditionButton.Image = ((System.Drawing.Image)(resources.GetObject("stopConditionButton.Image")));
      this.stopConditionButton.ImageTransparentColor = System.Drawing.Color.White;
      this.stopConditionButton.Name = "stopConditionButton";
      this.stopConditionButton.Size = new System.Drawing.Size(28, 28);
      this.stopConditionButton.ToolTipText = "Set Stop Condition Area";
      // 
      // traceDataRecoderButton
      // 
      this.traceDataRecoderButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.traceDataRecoderButton.Image = ((System.Drawing.Image)(resources.GetObject("traceDataRecoderButton.Image")));
      this.traceDataRecoderButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.traceDataRecoderButton.Name = "traceDataRecoderButton";
      this.traceDataRecoderButton.Size = new System.Drawing.Size(28, 28);
      this.traceDataRecoderButton.ToolTipText = "Replay Traces";
      // 
      // traceCaptureButton
      // 
      this.traceCaptureButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.traceCaptureButton.Image = ((System.Drawing.Image)(resources.GetObject("traceCaptureButton.Image")));
      this.traceCaptureButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.traceCaptureButton.Name = "traceCaptureButton";
      this.traceCaptureButton.Size = new System.Drawing.Size(28, 28);
      this.traceCaptureButton.ToolTipText = "Capture a Reference Trace";
      // 
      // referenceTraceButton
      // 
      this.referenceTraceButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.referenceTraceButton.Image = ((System.Drawing.Image)(resources.GetObject("referenceTraceButton.Image")));
      this.referenceTraceButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.referenceTraceButton.Name = "referenceTraceButton";
      this.referenceTraceButton.Size = new System.Drawing.Size(28, 28);
      this.referenceTraceButton.ToolTipText = "Select Reference Traces";
      // 
      // traceTrackerButton
      // 
      this.traceTrackerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.traceTrackerButton.Image = ((System.Drawing.Image)(resources.GetObject("traceTrackerButton.Image")));
      this.traceTrackerButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.traceTrackerButton.Name = "traceTrackerButton";
      this.traceTrackerButton.Size = new System.Drawing.Size(28, 28);
      this.traceTrackerButton.ToolTipText = "Select Tracking Traces";
      // 
      // traceMarkerButton
      // 
      this.traceMarkerButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.traceMarkerButton.Image = ((System.Drawing.Image)(resources.GetObject("traceMarkerButton.Image")));
      this.traceMarkerButton.ImageTransparentColor = System.Drawing.Color.White;
      this.traceMarkerButton.Name = "traceMarkerButton";
      this.traceMarkerButton.Size = new System.Drawing.Size(28, 28);
      this.traceMarkerButton.ToolTipText = "Marker";
      // 
      // traceTangentLineButton
      // 
      this.traceTangentLineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.traceTangentLineButton.Image = ((System.Drawing.Image)(resources.GetObject("traceTangentLineButton.Image")));
      this.traceTangentLineButton.ImageTransparentColor = System.Drawing.Color.White;
      this.traceTangentLineButton.Name = "traceTangentLineButton";
      this.traceTangentLineButton.Size = new System.Drawing.Size(28, 28);
      this.traceTangentLineButton.ToolTipText = "Tangent Line";
      // 
      // traceRegressionLineButton
      // 
      this.traceRegressionLineButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.traceRegressionLineButton.Image = ((System.Drawing.Image)(resources.GetObject("traceRegressionLineButton.Image")));
      this.traceRegressionLineButton.ImageTransparentColor = System.Drawing.Color.White;
      this.traceRegressionLineButton.Name = "traceRegressionLineButton";
      this.traceRegressionLineButton.Size = new System.Drawing.Size(28, 28);
      this.traceRegressionLineButton.ToolTipText = "Regression Line";
      // 
      // waveformMonitorButton
      // 
      this.waveformMonitorButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.waveformMonitorButton.Image = ((System.Drawing.Image)(resources.GetObject("waveformMonitorButton.Image")));
      this.waveformMonitorButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.waveformMonitorButton.Name = "waveformMonitorButton";
      this.waveformMonitorButton.Size = new System.Drawing.Size(28, 28);
      this.waveformMonitorButton.ToolTipText = "Oscilloscope View";
      // 
      // configurationButton
      // 
      this.configurationButton.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
      this.configurationButton.Image = ((System.Drawing.Image)(resources.GetObject("configurationButton.Image")));
      this.configurationButton.ImageTransparentColor = System.Drawing.Color.White;
      this.configurationButton.Name = "configurationButton";
      this.configurationButton.Size = new System.Drawing.Size(28, 28);
      this.configurationButton.ToolTipText = "Color, Thickness, and Data Format";
      // 
      // horizontalAxisSetupStrip
      // 
      this.horizontalAxisSetupStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.horizontalAxisSetupStrip.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.horizontalAxisSetupStrip.ImageScalingSize = new System.Drawing.Size(24, 24);
      this.horizontalAxisSetupStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.horizontalDirectionButton,
            this.horizontalDataNameField,
            this.horizontalScaleButton,
            this.horizontalPolarityButton});
      this.horizontalAxisSetupStrip.Location = new System.Drawing.Point(568, 0);
      this.horizontalAxisSetupStrip.Name = "horizontalAxisSetupStrip";
      this.horizontalAxisSetupStrip.RenderMode = System.Windows.Forms.ToolStripRenderMode.System;
      this.horizontalAxisSetupStrip.Size = new System.Drawing.Size(62, 31);
      this.horizontalAxisSetupStrip.TabIndex = 3;
      this.horizontalAxisSetupStrip.TabStop = true;
      // 
      // horizontalDirectionButton
      // 
      this.horizontalDirectionButton.Button.Location = new System.Drawing.Point(0, 0);
      this.horizontalDirectionButton.Button.Margin = new System.Windows.Forms.Padding(0);
      this.horizontalDirectionButton.Button.Name = "button";
      this.horizontalDirectionButton.Button.Size = new System.Drawing.Size(28, 28);
      this.horizontalDirectionButton.Button.TabIndex = 0;
      this.horizontalDirectionButton.Button.Text = "graphSetupUIButton1";
      this.horizontalDirectionButton.Button.UseVisualStyleBackColor = true;
      this.horizontalDirectionButton.Name = "horizontalDirectionButton";
      this.horizontalDirectionButton.Size = new System.Drawing.Size(28, 28);
      this.horizontalDirectionButton.Text = "graphSetupUIButtonToolStripItem1";
      this.horizontalDirectionButton.ToolTipText = "Horizontal Direction";
      // 
      // horizontalDataNameField
      // 
      this.horizontalDataNameField.AutoSize = false;
      this.horizontalDataNameField.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.horizontalDataNameField.Margin = new System.Windows.Forms.Padding(0, 3, 0, 0);
      this.horizontalDataNameField.Name = "horizontalDataNameField";
      this.horizontalDataNameField.Size = new System.Drawing.Size(53, 28);
      // 
      // horizontalScaleButton
      // 
      this.horizontalScaleButton.Button.Location = new System.Drawing.Point(0, 0);
      this.horizontalScaleButton.Button.Margin = new System.Windows.Forms.Padding(0);
      this.horizontalScaleButton.Button.Name = "button";
      this.horizontalScaleButton.Button.Size = new System.Drawing.Size(28, 28);
      this.horizontalScaleButton.Button.TabIndex = 0;
      this.horizontalScaleButton.Button.Text = "graphSetupUIButton1";
      this.horizontalScaleButton.Button.UseVisualStyleBackColor = true;
      this.horizontalScaleButton.Name = "horizontalScaleButton";
      this.horizontalScaleButton.Size = new System.Drawing.Size(28, 28);
      this.horizontalScaleButton.Text = "graphSetupUIButtonToolStripItem2";
      this.horizontalScaleButton.ToolTipText = "Horizontal Scale";
      // 
      // horizontalPolarityButton
      // 
      this.horizontalPolarityButton.Button.Location = new System.Drawing.Point(0, 0);
      this.horizontalPolarityButton.Button.Margin = new System.Windows.Forms.Padding(0);
      this.horizontalPolarityButton.Button.Name = "button";
      this.horizontalPolarityButton.Button.Size = new System.Drawing.Size(28, 28);
      this.horizontalPolarityButton.Button.TabIndex = 0;
      this.horizontalPolarityButton.Button.Text = "graphSetupUIButton1";
      this.horizontalPolarityButton.Button.UseVisualStyleBackColor = true;
      this.horizontalPolarityButton.Name = "horizontalPolarityButton";
      this.horizontalPolarityButton.Size = new System.Drawing.Size(28, 28);
      this.horizontalPolarityButton.Text = "graphSetupUIButtonToolStripItem3";
      this.horizontalPolarityButton.ToolTipText = "Horizontal Polarity";
      // 
      // graphCanvas
      // 
      this.graphCanvas.Dock = System.Windows.Forms.DockStyle.Fill;
      this.graphCanvas.Location = new System.Drawing.Point(0, 0);
      this.graphCanvas.Name = "graphCanvas";
      this.graphCanvas.Size = new System.Drawing.Size(630, 399);
      this.graphCanvas.TabIndex = 0;
      // 
      // op3rdToolStrip
      // 
      this.op3rdToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.op3rdToolStrip.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.op3rdToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.op3rdIndex,
            this.op3rdID,
            this.op3rdUnitLeftBracket,
            this.op3rdUnit,
            this.op3rdUnitRightBracket,
            this.op3rdSubstitution,
            this.op3rdLhs,
            this.op3rdArithmetic,
            this.op3rdRhs});
      this.op3rdToolStrip.Location = new System.Drawing.Point(3, 0);
      this.op3rdToolStrip.Name = "op3rdToolStrip";
      this.op3rdToolStrip.Size = new System.Drawing.Size(214, 25);
      this.op3rdToolStrip.TabIndex = 2;
      this.op3rdToolStrip.TabStop = true;
      this.op3rdToolStrip.Visible = false;
      // 
      // op3rdIndex
      // 
      this.op3rdIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.op3rdIndex.Name = "op3rdIndex";
      this.op3rdIndex.Size = new System.Drawing.Size(17, 22);
      this.op3rdIndex.Text = "3.";
      // 
      // op3rdID
      // 
      this.op3rdID.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op3rdID.Name = "op3rdID";
      this.op3rdID.Size = new System.Drawing.Size(30, 25);
      this.op3rdID.Text = "OP3";
      this.op3rdID.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op3rdID.ToolTipText = "Enter data name";
      // 
      // op3rdUnitLeftBracket
      // 
      this.op3rdUnitLeftBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op3rdUnitLeftBracket.Name = "op3rdUnitLeftBracket";
      this.op3rdUnitLeftBracket.Size = new System.Drawing.Size(11, 22);
      this.op3rdUnitLeftBracket.Text = "[";
      // 
      // op3rdUnit
      // 
      this.op3rdUnit.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op3rdUnit.Name = "op3rdUnit";
      this.op3rdUnit.Size = new System.Drawing.Size(27, 25);
      this.op3rdUnit.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op3rdUnit.ToolTipText = "Enter data unit";
      // 
      // op3rdUnitRightBracket
      // 
      this.op3rdUnitRightBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op3rdUnitRightBracket.Name = "op3rdUnitRightBracket";
      this.op3rdUnitRightBracket.Size = new System.Drawing.Size(11, 22);
      this.op3rdUnitRightBracket.Text = "]";
      // 
      // op3rdSubstitution
      // 
      this.op3rdSubstitution.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op3rdSubstitution.Name = "op3rdSubstitution";
      this.op3rdSubstitution.Size = new System.Drawing.Size(15, 22);
      this.op3rdSubstitution.Text = "=";
      // 
      // op3rdLhs
      // 
      this.op3rdLhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op3rdLhs.Name = "op3rdLhs";
      this.op3rdLhs.Size = new System.Drawing.Size(30, 25);
      this.op3rdLhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op3rdLhs.ToolTipText = "Enter left hand side operand";
      // 
      // op3rdArithmetic
      // 
      this.op3rdArithmetic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.op3rdArithmetic.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op3rdArithmetic.Image = ((System.Drawing.Image)(resources.GetObject("op3rdArithmetic.Image")));
      this.op3rdArithmetic.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.op3rdArithmetic.Name = "op3rdArithmetic";
      this.op3rdArithmetic.Size = new System.Drawing.Size(23, 22);
      this.op3rdArithmetic.Text = "+";
      this.op3rdArithmetic.ToolTipText = "Click to switch operator";
      // 
      // op3rdRhs
      // 
      this.op3rdRhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op3rdRhs.Name = "op3rdRhs";
      this.op3rdRhs.Size = new System.Drawing.Size(30, 25);
      this.op3rdRhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op3rdRhs.ToolTipText = "Enter right hand side operand";
      // 
      // op4thToolStrip
      // 
      this.op4thToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.op4thToolStrip.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.op4thToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.op4thIndex,
            this.op4thID,
            this.op4thUnitLeftBracket,
            this.op4thUnit,
            this.op4thUnitRightBracket,
            this.op4thSubstitution,
            this.op4thLhs,
            this.op4thArithmetic,
            this.op4thRhs});
      this.op4thToolStrip.Location = new System.Drawing.Point(3, 0);
      this.op4thToolStrip.Name = "op4thToolStrip";
      this.op4thToolStrip.Size = new System.Drawing.Size(214, 25);
      this.op4thToolStrip.TabIndex = 3;
      this.op4thToolStrip.TabStop = true;
      this.op4thToolStrip.Visible = false;
      // 
      // op4thIndex
      // 
      this.op4thIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.op4thIndex.Name = "op4thIndex";
      this.op4thIndex.Size = new System.Drawing.Size(17, 22);
      this.op4thIndex.Text = "4.";
      // 
      // op4thID
      // 
      this.op4thID.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op4thID.Name = "op4thID";
      this.op4thID.Size = new System.Drawing.Size(30, 25);
      this.op4thID.Text = "OP4";
      this.op4thID.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op4thID.ToolTipText = "Enter data name";
      // 
      // op4thUnitLeftBracket
      // 
      this.op4thUnitLeftBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op4thUnitLeftBracket.Name = "op4thUnitLeftBracket";
      this.op4thUnitLeftBracket.Size = new System.Drawing.Size(11, 22);
      this.op4thUnitLeftBracket.Text = "[";
      // 
      // op4thUnit
      // 
      this.op4thUnit.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op4thUnit.Name = "op4thUnit";
      this.op4thUnit.Size = new System.Drawing.Size(27, 25);
      this.op4thUnit.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op4thUnit.ToolTipText = "Enter data unit";
      // 
      // op4thUnitRightBracket
      // 
      this.op4thUnitRightBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op4thUnitRightBracket.Name = "op4thUnitRightBracket";
      this.op4thUnitRightBracket.Size = new System.Drawing.Size(11, 22);
      this.op4thUnitRightBracket.Text = "]";
      // 
      // op4thSubstitution
      // 
      this.op4thSubstitution.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op4thSubstitution.Name = "op4thSubstitution";
      this.op4thSubstitution.Size = new System.Drawing.Size(15, 22);
      this.op4thSubstitution.Text = "=";
      // 
      // op4thLhs
      // 
      this.op4thLhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op4thLhs.Name = "op4thLhs";
      this.op4thLhs.Size = new System.Drawing.Size(30, 25);
      this.op4thLhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op4thLhs.ToolTipText = "Enter left hand side operand";
      // 
      // op4thArithmetic
      // 
      this.op4thArithmetic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.op4thArithmetic.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op4thArithmetic.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.op4thArithmetic.Name = "op4thArithmetic";
      this.op4thArithmetic.Size = new System.Drawing.Size(23, 22);
      this.op4thArithmetic.Text = "+";
      this.op4thArithmetic.ToolTipText = "Click to switch operator";
      // 
      // op4thRhs
      // 
      this.op4thRhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op4thRhs.Name = "op4thRhs";
      this.op4thRhs.Size = new System.Drawing.Size(30, 25);
      this.op4thRhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op4thRhs.ToolTipText = "Enter right hand side operand";
      // 
      // op5thToolStrip
      // 
      this.op5thToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.op5thToolStrip.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.op5thToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.op5thIndex,
            this.op5thID,
            this.op5thUnitLeftBracket,
            this.op5thUnit,
            this.op5thUnitRightBracket,
            this.op5thSubstitution,
            this.op5thLhs,
            this.op5thArithmetic,
            this.op5thRhs});
      this.op5thToolStrip.Location = new System.Drawing.Point(3, 0);
      this.op5thToolStrip.Name = "op5thToolStrip";
      this.op5thToolStrip.Size = new System.Drawing.Size(214, 25);
      this.op5thToolStrip.TabIndex = 4;
      this.op5thToolStrip.TabStop = true;
      this.op5thToolStrip.Visible = false;
      // 
      // op5thIndex
      // 
      this.op5thIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.op5thIndex.Name = "op5thIndex";
      this.op5thIndex.Size = new System.Drawing.Size(17, 22);
      this.op5thIndex.Text = "5.";
      // 
      // op5thID
      // 
      this.op5thID.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op5thID.Name = "op5thID";
      this.op5thID.Size = new System.Drawing.Size(30, 25);
      this.op5thID.Text = "OP5";
      this.op5thID.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op5thID.ToolTipText = "Enter data name";
      // 
      // op5thUnitLeftBracket
      // 
      this.op5thUnitLeftBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op5thUnitLeftBracket.Name = "op5thUnitLeftBracket";
      this.op5thUnitLeftBracket.Size = new System.Drawing.Size(11, 22);
      this.op5thUnitLeftBracket.Text = "[";
      // 
      // op5thUnit
      // 
      this.op5thUnit.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op5thUnit.Name = "op5thUnit";
      this.op5thUnit.Size = new System.Drawing.Size(27, 25);
      this.op5thUnit.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op5thUnit.ToolTipText = "Enter data unit";
      // 
      // op5thUnitRightBracket
      // 
      this.op5thUnitRightBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op5thUnitRightBracket.Name = "op5thUnitRightBracket";
      this.op5thUnitRightBracket.Size = new System.Drawing.Size(11, 22);
      this.op5thUnitRightBracket.Text = "]";
      // 
      // op5thSubstitution
      // 
      this.op5thSubstitution.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op5thSubstitution.Name = "op5thSubstitution";
      this.op5thSubstitution.Size = new System.Drawing.Size(15, 22);
      this.op5thSubstitution.Text = "=";
      // 
      // op5thLhs
      // 
      this.op5thLhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op5thLhs.Name = "op5thLhs";
      this.op5thLhs.Size = new System.Drawing.Size(30, 25);
      this.op5thLhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op5thLhs.ToolTipText = "Enter left hand side operand";
      // 
      // op5thArithmetic
      // 
      this.op5thArithmetic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.op5thArithmetic.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op5thArithmetic.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.op5thArithmetic.Name = "op5thArithmetic";
      this.op5thArithmetic.Size = new System.Drawing.Size(23, 22);
      this.op5thArithmetic.Text = "+";
      this.op5thArithmetic.ToolTipText = "Click to switch operator";
      // 
      // op5thRhs
      // 
      this.op5thRhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op5thRhs.Name = "op5thRhs";
      this.op5thRhs.Size = new System.Drawing.Size(30, 25);
      this.op5thRhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op5thRhs.ToolTipText = "Enter right hand side operand";
      // 
      // op6thToolStrip
      // 
      this.op6thToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.op6thToolStrip.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.op6thToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.op6thIndex,
            this.op6thID,
            this.op6thUnitLeftBracket,
            this.op6thUnit,
            this.op6thUnitRightBracket,
            this.op6thSubstitution,
            this.op6thLhs,
            this.op6thArithmetic,
            this.op6thRhs});
      this.op6thToolStrip.Location = new System.Drawing.Point(3, 0);
      this.op6thToolStrip.Name = "op6thToolStrip";
      this.op6thToolStrip.Size = new System.Drawing.Size(214, 25);
      this.op6thToolStrip.TabIndex = 5;
      this.op6thToolStrip.TabStop = true;
      this.op6thToolStrip.Visible = false;
      // 
      // op6thIndex
      // 
      this.op6thIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.op6thIndex.Name = "op6thIndex";
      this.op6thIndex.Size = new System.Drawing.Size(17, 22);
      this.op6thIndex.Text = "6.";
      // 
      // op6thID
      // 
      this.op6thID.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op6thID.Name = "op6thID";
      this.op6thID.Size = new System.Drawing.Size(30, 25);
      this.op6thID.Text = "OP6";
      this.op6thID.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op6thID.ToolTipText = "Enter data name";
      // 
      // op6thUnitLeftBracket
      // 
      this.op6thUnitLeftBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op6thUnitLeftBracket.Name = "op6thUnitLeftBracket";
      this.op6thUnitLeftBracket.Size = new System.Drawing.Size(11, 22);
      this.op6thUnitLeftBracket.Text = "[";
      // 
      // op6thUnit
      // 
      this.op6thUnit.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op6thUnit.Name = "op6thUnit";
      this.op6thUnit.Size = new System.Drawing.Size(27, 25);
      this.op6thUnit.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op6thUnit.ToolTipText = "Enter data unit";
      // 
      // op6thUnitRightBracket
      // 
      this.op6thUnitRightBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op6thUnitRightBracket.Name = "op6thUnitRightBracket";
      this.op6thUnitRightBracket.Size = new System.Drawing.Size(11, 22);
      this.op6thUnitRightBracket.Text = "]";
      // 
      // op6thSubstitution
      // 
      this.op6thSubstitution.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op6thSubstitution.Name = "op6thSubstitution";
      this.op6thSubstitution.Size = new System.Drawing.Size(15, 22);
      this.op6thSubstitution.Text = "=";
      // 
      // op6thLhs
      // 
      this.op6thLhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op6thLhs.Name = "op6thLhs";
      this.op6thLhs.Size = new System.Drawing.Size(30, 25);
      this.op6thLhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op6thLhs.ToolTipText = "Enter left hand side operand";
      // 
      // op6thArithmetic
      // 
      this.op6thArithmetic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.op6thArithmetic.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op6thArithmetic.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.op6thArithmetic.Name = "op6thArithmetic";
      this.op6thArithmetic.Size = new System.Drawing.Size(23, 22);
      this.op6thArithmetic.Text = "+";
      this.op6thArithmetic.ToolTipText = "Click to switch operator";
      // 
      // op6thRhs
      // 
      this.op6thRhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op6thRhs.Name = "op6thRhs";
      this.op6thRhs.Size = new System.Drawing.Size(30, 25);
      this.op6thRhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op6thRhs.ToolTipText = "Enter right hand side operand";
      // 
      // op2ndToolStrip
      // 
      this.op2ndToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.op2ndToolStrip.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.op2ndToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.op2ndIndex,
            this.op2ndID,
            this.op2ndUnitLeftBracket,
            this.op2ndUnit,
            this.op2ndUnitRightBracket,
            this.op2ndSubstitution,
            this.op2ndLhs,
            this.op2ndArithmetic,
            this.op2ndRhs});
      this.op2ndToolStrip.Location = new System.Drawing.Point(3, 25);
      this.op2ndToolStrip.Name = "op2ndToolStrip";
      this.op2ndToolStrip.Size = new System.Drawing.Size(214, 25);
      this.op2ndToolStrip.TabIndex = 1;
      this.op2ndToolStrip.TabStop = true;
      this.op2ndToolStrip.Visible = false;
      // 
      // op2ndIndex
      // 
      this.op2ndIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.op2ndIndex.Name = "op2ndIndex";
      this.op2ndIndex.Size = new System.Drawing.Size(17, 22);
      this.op2ndIndex.Text = "2.";
      // 
      // op2ndID
      // 
      this.op2ndID.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op2ndID.Name = "op2ndID";
      this.op2ndID.Size = new System.Drawing.Size(30, 25);
      this.op2ndID.Text = "OP2";
      this.op2ndID.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op2ndID.ToolTipText = "Enter data name";
      // 
      // op2ndUnitLeftBracket
      // 
      this.op2ndUnitLeftBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op2ndUnitLeftBracket.Name = "op2ndUnitLeftBracket";
      this.op2ndUnitLeftBracket.Size = new System.Drawing.Size(11, 22);
      this.op2ndUnitLeftBracket.Text = "[";
      // 
      // op2ndUnit
      // 
      this.op2ndUnit.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op2ndUnit.Name = "op2ndUnit";
      this.op2ndUnit.Size = new System.Drawing.Size(27, 25);
      this.op2ndUnit.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op2ndUnit.ToolTipText = "Enter data unit";
      // 
      // op2ndUnitRightBracket
      // 
      this.op2ndUnitRightBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op2ndUnitRightBracket.Name = "op2ndUnitRightBracket";
      this.op2ndUnitRightBracket.Size = new System.Drawing.Size(11, 22);
      this.op2ndUnitRightBracket.Text = "]";
      // 
      // op2ndSubstitution
      // 
      this.op2ndSubstitution.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op2ndSubstitution.Name = "op2ndSubstitution";
      this.op2ndSubstitution.Size = new System.Drawing.Size(15, 22);
      this.op2ndSubstitution.Text = "=";
      // 
      // op2ndLhs
      // 
      this.op2ndLhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op2ndLhs.Name = "op2ndLhs";
      this.op2ndLhs.Size = new System.Drawing.Size(30, 25);
      this.op2ndLhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op2ndLhs.ToolTipText = "Enter left hand side operand";
      // 
      // op2ndArithmetic
      // 
      this.op2ndArithmetic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.op2ndArithmetic.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op2ndArithmetic.Image = ((System.Drawing.Image)(resources.GetObject("op2ndArithmetic.Image")));
      this.op2ndArithmetic.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.op2ndArithmetic.Name = "op2ndArithmetic";
      this.op2ndArithmetic.Size = new System.Drawing.Size(23, 22);
      this.op2ndArithmetic.Text = "+";
      this.op2ndArithmetic.ToolTipText = "Click to switch operator";
      // 
      // op2ndRhs
      // 
      this.op2ndRhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op2ndRhs.Name = "op2ndRhs";
      this.op2ndRhs.Size = new System.Drawing.Size(30, 25);
      this.op2ndRhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op2ndRhs.ToolTipText = "Enter right hand side operand";
      // 
      // op1stToolStrip
      // 
      this.op1stToolStrip.Dock = System.Windows.Forms.DockStyle.None;
      this.op1stToolStrip.Font = new System.Drawing.Font("Tahoma", 9.75F);
      this.op1stToolStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.op1stIndex,
            this.op1stID,
            this.op1stUnitLeftBracket,
            this.op1stUnit,
            this.op1stUnitRightBracket,
            this.op1stSubstitution,
            this.op1stLhs,
            this.op1stArithmetic,
            this.op1stRhs});
      this.op1stToolStrip.Location = new System.Drawing.Point(3, 50);
      this.op1stToolStrip.Name = "op1stToolStrip";
      this.op1stToolStrip.Size = new System.Drawing.Size(214, 25);
      this.op1stToolStrip.TabIndex = 0;
      this.op1stToolStrip.TabStop = true;
      this.op1stToolStrip.Visible = false;
      // 
      // op1stIndex
      // 
      this.op1stIndex.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.op1stIndex.Name = "op1stIndex";
      this.op1stIndex.Size = new System.Drawing.Size(17, 22);
      this.op1stIndex.Text = "1.";
      // 
      // op1stID
      // 
      this.op1stID.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op1stID.Name = "op1stID";
      this.op1stID.Size = new System.Drawing.Size(30, 25);
      this.op1stID.Text = "OP1";
      this.op1stID.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op1stID.ToolTipText = "Enter data name";
      // 
      // op1stUnitLeftBracket
      // 
      this.op1stUnitLeftBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op1stUnitLeftBracket.Name = "op1stUnitLeftBracket";
      this.op1stUnitLeftBracket.Size = new System.Drawing.Size(11, 22);
      this.op1stUnitLeftBracket.Text = "[";
      // 
      // op1stUnit
      // 
      this.op1stUnit.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op1stUnit.Name = "op1stUnit";
      this.op1stUnit.Size = new System.Drawing.Size(27, 25);
      this.op1stUnit.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op1stUnit.ToolTipText = "Enter data unit";
      // 
      // op1stUnitRightBracket
      // 
      this.op1stUnitRightBracket.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op1stUnitRightBracket.Name = "op1stUnitRightBracket";
      this.op1stUnitRightBracket.Size = new System.Drawing.Size(11, 22);
      this.op1stUnitRightBracket.Text = "]";
      // 
      // op1stSubstitution
      // 
      this.op1stSubstitution.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op1stSubstitution.Name = "op1stSubstitution";
      this.op1stSubstitution.Size = new System.Drawing.Size(15, 22);
      this.op1stSubstitution.Text = "=";
      // 
      // op1stLhs
      // 
      this.op1stLhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op1stLhs.Name = "op1stLhs";
      this.op1stLhs.Size = new System.Drawing.Size(30, 25);
      this.op1stLhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op1stLhs.ToolTipText = "Enter left hand side operand";
      // 
      // op1stArithmetic
      // 
      this.op1stArithmetic.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
      this.op1stArithmetic.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op1stArithmetic.Image = ((System.Drawing.Image)(resources.GetObject("op1stArithmetic.Image")));
      this.op1stArithmetic.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.op1stArithmetic.Name = "op1stArithmetic";
      this.op1stArithmetic.Size = new System.Drawing.Size(23, 22);
      this.op1stArithmetic.Text = "+";
      this.op1stArithmetic.ToolTipText = "Click to switch operator";
      // 
      // op1stRhs
      // 
      this.op1stRhs.Font = new System.Drawing.Font("Tahoma", 8.25F);
      this.op1stRhs.Name = "op1stRhs";
      this.op1stRhs.Size = new System.Drawing.Size(30, 25);
      this.op1stRhs.TextBoxTextAlign = System.Windows.Forms.HorizontalAlignment.Center;
      this.op1stRhs.ToolTipText = "Enter right hand side operand";
      // 
      //  horizontalImageList
      // 
      this.horizontalImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("horizontalImageList.ImageStream")));
      this.horizontalImageList.TransparentColor = System.Drawing.Color.White;
      this.horizontalImageList.Images.SetKeyName(0, "Linear");
      this.horizontalImageList.Images.SetKeyName(1, "Log");
      this.horizontalImageList.Images.SetKeyName(2, "Plus");
      this.horizontalImageList.Images.SetKeyName(3, "Minus");
      this.horizontalImageList.Images.SetKeyName(4, "PlusMinus");
      this.horizontalImageList.Images.SetKeyName(5, "LeftToRight");
      this.horizontalImageList.Images.SetKeyName(6, "RightToLeft");
      // 
      // verticalImageList
      // 
      this.verticalImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("verticalImageList.ImageStream")));
      this.verticalImageList.TransparentColor = System.Drawing.Color.White;
      this.verticalImageList.Images.SetKeyName(0, "Linear");
      this.verticalImageList.Images.SetKeyName(1, "Log");
      this.verticalImageList.Images.SetKeyName(2, "Plus");
      this.verticalImageList.Images.SetKeyName(3, "Minus");
      this.verticalImageList.Images.SetKeyName(4, "PlusMinus");
      this.verticalImageList.Images.SetKeyName(5, "BottomUp");
      this.verticalImageList.Images.SetKeyName(6, "TopDown");
      // 
      // graphToolImageList
      // 
      this.graphToolImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("graphToolImageList.ImageStream")));
      this.graphToolImageList.TransparentColor = System.Drawing.Color.White;
      this.graphToolImageList.Images.SetKeyName(0, "GraphBackGround");
      this.graphToolImageList.Images.SetKeyName(1, "AutoScale");
      this.graphToolImageList.Images.SetKeyName(2, "AutoScaleOff");
      this.graphToolImageList.Images.SetKeyName(3, "StopConditionEnabled");
      this.graphToolImageList.Images.SetKeyName(4, "StopConditionSetup");
      this.graphToolImageList.Images.SetKeyName(5, "StopConditionDisabled");
      this.graphToolImageList.Images.SetKeyName(6, "TraceRecord");
      this.graphToolImageList.Images.SetKeyName(7, "TraceCapture");
      this.graphToolImageList.Images.SetKeyName(8, "ReferenceTrace");
      this.graphToolImageList.Images.SetKeyName(9, "TraceTracker");
      this.graphToolImageList.Images.SetKeyName(10, "MarkerOff");
      this.graphToolImageList.Images.SetKeyName(11, "MarkerOn");
      this.graphToolImageList.Images.SetKeyName(12, "TangentLineOn");
      this.graphToolImageList.Images.SetKeyName(13, "TangentLineOff");
      this.graphToolImageList.Images.SetKeyName(14, "RegressionLineEnabled");
      this.graphToolImageList.Images.SetKeyName(15, "RegressionLineSetup");
      this.graphToolImageList.Images.SetKeyName(16, "RegressionLineDisabled");
      this.graphToolImageList.Images.SetKeyName(17, "WaveformMonitor");
      this.graphToolImageList.Images.SetKeyName(18, "GraphConfiguration");
      this.graphToolImageList.Images.SetKeyName(19, "UndoScaling");
      this.graphToolImageList.Images.SetKeyName(20, "UndoScalingOff");
      this.graphToolImageList.Images.SetKeyName(21, "RedoScaling");
      this.graphToolImageList.Images.SetKeyName(22, "RedoScalingOff");
      // 
      // GraphSetupUI
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
      this.Controls.Add(this.toolStripContainer);
      this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.Name = "GraphSetupUI";
      this.Size = new System.Drawing.Size(630, 430);
      this.toolStripContainer.BottomToolStripPanel.ResumeLayout(false);
      this.toolStripContainer.BottomToolStripPanel.PerformLayout();
      this.toolStripContainer.ContentPanel.ResumeLayout(false);
      this.toolStripContainer.TopToolStripPanel.ResumeLayout(false);
      this.toolStripContainer.TopToolStripPanel.PerformLayout();
      this.toolStripContainer.ResumeLayout(false);
      this.toolStripContainer.PerformLayout();
      this.verticalAxisSetupStrip.ResumeLayout(false);
      this.verticalAxisSetupStrip.PerformLayout();
      this.graphToolStrip.ResumeLayout(false);
      this.graphToolStrip.PerformLayout();
      this.horizontalAxisSetupStrip.ResumeLayout(false);
      this.horizontalAxisSetupStrip.PerformLayout();
      this.op3rdToolStrip.ResumeLayout(false);
      this.op3rdToolStrip.PerformLayout();
      this.op4thToolStrip.ResumeLayout(false);
      this.op4thToolStrip.PerformLayout();
      this.op5thToolStrip.ResumeLayout(false);
      this.op5thToolStrip.PerformLayout();
      this.op6thToolStrip.ResumeLayout(false);
      this.op6thToolStrip.PerformLayout();
      this.op2ndToolStrip.ResumeLayout(false);
      this.op2ndToolStrip.PerformLayout();
      this.op1stToolStrip.ResumeLayout(false);
      this.op1stToolStrip.PerformLayout();
      this.ResumeLayout(false);

    }
    #endregion
  }
}
