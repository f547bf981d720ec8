/*
 * Lets the user edit the graph display traits held by GraphicTraitsController.Singleton in a
 * modeless dialog: colors, pens, number formats, digit counts and how previous traces are shown. A
 * launcher notification toggles the dialog open or closed. Opening it builds the dialog, wires the
 * UI callbacks and takes a snapshot of the current traits. Preview callbacks write UI values
 * straight into the singleton and raise Applied. Apply makes those values the new snapshot, while
 * hiding or closing the dialog restores the snapshot. GraphicTraitsDialog is the form that hosts
 * the editing control.
 */
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
  public class GraphicTraitsCoordinator : RetentiveDialogOperation, IDisposable
  {
    /// <summary>
    /// Bounds for digit counts entered through the numeric proxies: a value of 12 is stored as 8
    /// and a value of 1 as 3.
    /// </summary>
    const int EngineeringFormatMinDigits = 3;
    const int EngineeringFormatMaxDigits = 8;
    IToolDialogLauncherUI launcher;
    GraphicTraitsDialog dialog;
    event EventHandler applied;
    /// <summary>
    /// Snapshot taken in Associate and refreshed by Apply, which CancelPreview restores; it stays
    /// null until a dialog has first been opened.
    /// </summary>
    PresetGraphColors initialColors;
    IGraphicTraits initialTraits;

    public GraphicTraitsCoordinator(IToolDialogLauncherUI launcher)
    {
      this.launcher = launcher.ThrowForNull();
      // Every launcher notification either opens the dialog or, if it is already open, closes it.
      this.launcher.Notify += (sender, args) => ToggleOperation();
      this.dialog = null;
      // A no-op handler lets AssertApplied invoke applied without a null check, even when no
      // subscribers exist.
      this.applied = (sender, args) => { };
    }

    protected virtual void Dispose(bool disposing)
    {
      // Closing through EndOperation is the only cleanup; it does nothing when no dialog is open.
      if (disposing) EndOperation();
    }

    public event EventHandler Applied
    {
      add { applied += value; }
      remove { applied -= value; }
    }
    
    public void Dispose()
    {
      Dispose(true);
    }

    protected override Form GetOperatingDialog()
    {
      return dialog;
    }

    protected override void EndOperatingDialog()
    {
      EndOperation();
    }

    private void Associate(IGraphicTraitsUI gui)
    {
      // BeginOperation assigns dialog before calling here, so the ApplyPreview at the end of Sync
      // finds a dialog. It writes the freshly loaded UI values back into the singleton and raises
      // Applied.
      this.Sync(gui, GraphicTraitsController.Singleton);

      gui.Applied += (sender, args) => Apply();
      gui.Reset += (sender, args) => Reset();
      gui.PreviewApplying = ApplyPreview;
      gui.PreviewColorSet += PreviewColorSet;
      gui.CancelPreview += CancelPreview;
      gui.GetInitialColors = () => initialColors;

      // The proxies' lambdas capture this singleton reference and clamp every written value into
      // [EngineeringFormatMinDigits, EngineeringFormatMaxDigits].
      IGraphicTraits traits = GraphicTraitsController.Singleton;

      NumericProxy markerDigitsProxy =
        new NumericProxy(x => traits.MarkerDigits = Math.Max(EngineeringFormatMinDigits, Math.Min(EngineeringFormatMaxDigits,(int)x.Value)),
                         () => new QualifiedDouble((double)traits.MarkerDigits),
                         null, null, null, null);
      NumericProxy monitorDigitsProxy =
        new NumericProxy(x => traits.MonitorDigits = Math.Max(EngineeringFormatMinDigits, Math.Min(EngineeringFormatMaxDigits,(int)x.Value)),
                         () => new QualifiedDouble((double)traits.MonitorDigits),
                         null, null, null, null);
      NumericProxy interceptDigitsProxy =
        new NumericProxy(x => traits.InterceptDigits = Math.Max(EngineeringFormatMinDigits, Math.Min(EngineeringFormatMaxDigits,(int)x.Value)),
                         () => new QualifiedDouble((double)traits.InterceptDigits),
                         null, null, null, null);
      gui.SetProxy(markerDigitsProxy, monitorDigitsProxy, interceptDigitsProxy);

      // The snapshot is taken after the Sync round trip, so CancelPreview restores the values as
      // the UI rebuilt them.
      this.initialColors = new PresetGraphColors(traits);
      this.initialTraits = GraphicTraitsController.GetCloneTraits(traits);
    }

    private void Sync(IGraphicTraitsUI gui, IGraphicTraits traits)
    {
      // While the flag is set, individual field updates run with preview applying suspended; a
      // single ApplyPreview runs once all fields are loaded.
      gui.SuspendPreviewApplying = true;
      Sync(gui.Background, traits.Background);
      Sync(gui.Frame, traits.Frame);
      Sync(gui.Axis, traits.Axis);
      Sync(gui.Grid, traits.Grid);
      Sync(gui.Text, traits.Text);
      Sync(gui.Marker, traits.Marker);
      Sync(gui.Line, traits.Line);
      Sync(gui.WorkingTrace, traits.WorkingTrace);
      Sync(gui.TrackingTrace, traits.TrackingTrace);
      Sync(gui.ReferenceTrace, traits.ReferenceTrace);
      
      NumberDisplayFormat markerFormat = traits.MarkerFormat;
      NumberDisplayFormat monitorFormat = traits.MonitorFormat;
      NumberDisplayFormat interceptFormat = traits.InterceptFormat;
      int markerDigits = traits.MarkerDigits;
      int monitorDigits = traits.MonitorDigits;
      int interceptDigits = traits.InterceptDigits;
      TraceDisplayMethod previousTraceDisplay = traits.PreviousTraceDisplay;

      gui.MarkerDigitsField.Enabled = true;
      gui.MonitorDigitsField.Enabled = true;
      gui.InterceptDigitsField.Enabled = true;
      Sync(gui.MarkerDigitsField, markerDigits);
      Sync(gui.MonitorDigitsField, monitorDigits);
      Sync(gui.InterceptDigitsField, interceptDigits);
      Sync(gui.MarkerEngRadioButton, markerFormat == NumberDisplayFormat.EngineeringFormat);
      Sync(gui.MarkerSciRadioButton, markerFormat == NumberDisplayFormat.ScientificNotation);
      Sync(gui.MonitorEngRadioButton, monitorFormat == NumberDisplayFormat.EngineeringFormat);
      Sync(gui.MonitorSciRadioButton, monitorFormat == NumberDisplayFormat.ScientificNotation);
      Sync(gui.InterceptEngRadioButton, interceptFormat == NumberDisplayFormat.EngineeringFormat);
      Sync(gui.InterceptSciRadioButton, interceptFormat == NumberDisplayFormat.ScientificNotation);
      // One enum drives two checkboxes: Delete checks Clear, LeaveBehindWithThinnedColor checks
      // Retain, and LeaveBehind leaves both unchecked.
      Sync(gui.ClearTraceCheckBox, previousTraceDisplay == TraceDisplayMethod.Delete);
      Sync(gui.RetainTraceCheckBox, previousTraceDisplay == TraceDisplayMethod.LeaveBehindWithThinnedColor);

      gui.SuspendPreviewApplying = false;
      this.ApplyPreview();
      gui.ResetGuiState(this, null);
    }

    private bool ToggleOperation()
    {
      // Short-circuit: if BeginOperation opens a dialog the result is true; otherwise EndOperation
      // closes the open one and the result is false.
      return BeginOperation() || EndOperation();
    }

    private bool BeginOperation()
    {
      if (this.dialog != null) return false;

      this.launcher.Checked = true;
      this.dialog = new GraphicTraitsDialog();
      // Closing or merely hiding the dialog cancels the preview, restoring the snapshot, before
      // FormClosed ends the operation.
      this.dialog.FormClosed += (sender, args) => EndOperation();
      this.dialog.FormClosing += (sender, e) => CancelPreview(this.dialog.GraphicTraits);
      this.dialog.VisibleChanged += (sender, e) => { if (!this.dialog.Visible) CancelPreview(this.dialog.GraphicTraits); };
      this.Associate(this.dialog.GraphicTraits);

      this.launcher.ShowNearby(this.dialog);
      
      return true;
    }

    private bool EndOperation()
    {
      if (this.dialog == null) return false;

      // Only these two handlers are detached; the dialog is then disposed and dropped, so a later
      // BeginOperation builds a fresh one.
      this.dialog.GraphicTraits.PreviewColorSet -= PreviewColorSet;
      this.dialog.GraphicTraits.CancelPreview -= CancelPreview;
      this.dialog.Hide();
      this.dialog.Dispose();
      this.dialog = null;
      this.launcher.Checked = false;

      // Always false, so ToggleOperation reports true only when it has just opened the dialog.
      return false;
    }

    private void Apply()
    {
      // Once the values are written, the snapshot is overwritten with them, so a later cancel
      // returns to these applied values instead of the ones from opening time.
      if (Apply_Common())
      {
        IGraphicTraitsUI gui = this.dialog.GraphicTraits;
        IGraphicTraits traits = GraphicTraitsController.Singleton;
        this.initialColors.GetColorsFromTraits(traits);
        this.initialTraits.CopyValuesFrom(traits);
      }
    }

    private void ApplyPreview()
    {
      Apply_Common();
    }

    private bool Apply_Common()
    {
      // Without an open dialog nothing is written, and Apply then leaves the snapshot alone.
      if (this.dialog == null) return false;

      IGraphicTraitsUI gui = this.dialog.GraphicTraits;
      IGraphicTraits traits = GraphicTraitsController.Singleton;
      traits.Background = GetColor(gui.Background);
      // Each temporary pen or brush is disposed as soon as its using block ends, right after
      // assignment.
      using (Pen pen = CreatePen(gui.Frame)) traits.Frame = pen;
      using (Pen pen = CreatePen(gui.Axis)) traits.Axis = pen;
      using (Pen pen = CreatePen(gui.Grid)) traits.Grid = pen;
      using (SolidBrush brush = CreateSolidBrush(gui.Text)) traits.Text = brush;
      using (Pen pen = CreatePen(gui.Marker)) traits.Marker = pen;
      using (Pen pen = CreatePen(gui.Line)) traits.Line = pen;
      using (Pen pen = CreatePen(gui.WorkingTrace)) traits.WorkingTrace = pen;
      using (Pen pen = CreatePen(gui.TrackingTrace)) traits.TrackingTrace = pen;
      using (Pen pen = CreatePen(gui.ReferenceTrace)) traits.ReferenceTrace = pen;

      if (gui.MarkerDigitsField.Focused) gui.MarkerEngRadioButton.Focus();
      if (gui.MonitorDigitsField.Focused) gui.MonitorEngRadioButton.Focus();
      if (gui.InterceptDigitsField.Focused) gui.InterceptEngRadioButton.Focus();

      traits.MarkerFormat = gui.MarkerEngRadioButton.Checked ?
        NumberDisplayFormat.EngineeringFormat : NumberDisplayFormat.ScientificNotation;
      // Text that int.Parse rejects, such as an empty field or "abc", becomes 6. Unlike the
      // proxies, no clamping happens here.
      traits.MarkerDigits = GetNumericValueFromText(gui.MarkerDigitsField.Text, 6);
      traits.MonitorFormat = gui.MonitorEngRadioButton.Checked ?
        NumberDisplayFormat.EngineeringFormat : NumberDisplayFormat.ScientificNotation;
      traits.MonitorDigits = GetNumericValueFromText(gui.MonitorDigitsField.Text, 6);
      traits.InterceptFormat = gui.InterceptEngRadioButton.Checked ?
        NumberDisplayFormat.EngineeringFormat : NumberDisplayFormat.ScientificNotation;
      traits.InterceptDigits = GetNumericValueFromText(gui.InterceptDigitsField.Text, 6);
      // Clear takes precedence: when both boxes are checked the result is Delete.
      traits.PreviousTraceDisplay = gui.ClearTraceCheckBox.Checked ?
        TraceDisplayMethod.Delete : gui.RetainTraceCheckBox.Checked ?
        TraceDisplayMethod.LeaveBehindWithThinnedColor : TraceDisplayMethod.LeaveBehind;

      // Each write is announced to Applied subscribers and then persisted asynchronously.
      this.AssertApplied();
      return true;
    }

    private void PreviewColorSet(PresetGraphColors colors)
    {
      IGraphicTraits traits = GraphicTraitsController.Singleton;
      colors.SetColorsToTraits(traits);
      this.AssertApplied();
    }

    private void CancelPreview(IGraphicTraitsUI gui)
    {
      // The null check covers a hide or close that fires before Associate has taken a snapshot.
      if (this.initialColors != null)
      {
        // Order matters: colors are restored first, then all remaining values. Sync then reloads
        // the UI, whose trailing ApplyPreview pushes the restored state back into the singleton.
        this.PreviewColorSet(this.initialColors);
        IGraphicTraits traits = GraphicTraitsController.Singleton;
        traits.CopyValuesFrom(initialTraits);
        this.Sync(gui, traits);
      }
    }

    private int GetNumericValueFromText(string text, int defaultValue)
    {
      int value = defaultValue;
      // Any exception from int.Parse, whether format, overflow or a null argument, leaves the
      // default in place.
      try { value = int.Parse(text); }
      catch { }
      return value;
    }

    private void Reset()
    {
      IGraphicTraits traits = GraphicTraitsController.Singleton;
      // Reset does not touch the snapshot, so hiding or closing the dialog after a reset restores
      // the pre-reset values.
      traits.Background = System.Drawing.Color.Empty;
      traits.Frame = null;
      traits.Axis = null;
      traits.Grid = null;
      traits.Text = null;
      traits.Marker = null;
      traits.Line = null;
      traits.WorkingTrace = null;
      traits.TrackingTrace = null;
      traits.ReferenceTrace = null;
      traits.MarkerFormat = NumberDisplayFormat.EngineeringFormat;
      traits.MarkerDigits = 6;
      traits.MonitorFormat = NumberDisplayFormat.EngineeringFormat;
      traits.MonitorDigits = 6;
      traits.InterceptFormat = NumberDisplayFormat.EngineeringFormat;
      traits.InterceptDigits = 6;
      traits.PreviousTraceDisplay = TraceDisplayMethod.LeaveBehind;

      // The UI is reloaded only when the dialog is open; the traits are announced and persisted
      // either way.
      if (this.dialog != null) this.Sync(this.dialog.GraphicTraits, traits);
      this.AssertApplied();
    }

    private void AssertApplied()
    {
      this.applied(this, System.EventArgs.Empty);
      // Serialization runs after subscribers have been told, on every preview, apply, reset and
      // cancel.
      GraphicTraitsController.AsyncSerialize();
    }

    private static void Sync(IColorOptionUI gui, System.Drawing.Color color)
    {
      gui.Color = color;
    }

    private static void Sync(IColorOptionUI gui, System.Drawing.Pen pen)
    {
      gui.Color = pen.Color;
    }

    private static void Sync(IColorOptionUI gui, System.Drawing.SolidBrush brush)
    {
      gui.Color = brush.Color;
    }

    private static void Sync(IPenOptionUI gui, System.Drawing.Pen pen)
    {
      gui.Color = pen.Color;
      // A pen option shows either thickness or dash style, depending on its Type, never both.
      if (gui.Type == PenOptionUI.PenOptionType.Thickness) gui.Thickness = pen.Width;
      else gui.Style = pen.DashStyle;
    }

    private static void Sync(RadioButton gui, bool check)
    {
      gui.Checked = check;
    }

    private static void Sync(TextBoxNumericField gui, int value)
    {
      gui.Text = value.ToString();
    }

    private static void Sync(CheckBox gui, bool check)
    {
      gui.Checked = check;
    }

    private static System.Drawing.Color GetColor(IColorOptionUI gui)
    {
      return gui.Color;
    }

    private static SolidBrush CreateSolidBrush(IColorOptionUI gui)
    {
      return new SolidBrush(gui.Color);
    }

    private static Pen CreatePen(IColorOptionUI gui)
    {
      return new Pen(gui.Color);
    }

    private static System.Drawing.Color GetColor(IPenOptionUI gui)
    {
      return gui.Color;
    }

    private static Pen CreatePen(IPenOptionUI gui)
    {
      // A style pen always has width 1. A Type that is neither Thickness nor Style yields null,
      // which Apply_Common assigns to the trait.
      if (gui.Type == PenOptionUI.PenOptionType.Thickness) return new Pen(gui.Color, gui.Thickness);
      else if (gui.Type == PenOptionUI.PenOptionType.Style) return new Pen(gui.Color, 1.0f) { DashStyle = gui.Style };
      else return null;
    }
  }

  /// <summary>
  /// Form with no logic of its own beyond hosting one docked GraphicTraitsUI that fills its client
  /// area.
  /// </summary>
  public class GraphicTraitsDialog : AutoForm
  {
    private System.ComponentModel.IContainer components;
    private GraphicTraitsUI graphicTraits;

    public GraphicTraitsDialog()
    {
      InitializeComponent();
    }

    /// <summary>
    /// The coordinator wires all editing callbacks through this interface.
    /// </summary>
    public IGraphicTraitsUI GraphicTraits
    {
      get { return this.graphicTraits; }
    }

    protected override void Dispose(bool disposing)
    {
      // Designer-created components are released only on explicit disposal; base disposal then
      // handles the child control.
      if (disposing && (components != null)) components.Dispose();
      base.Dispose(disposing);
    }

    /// <summary>
    /// Designer layout: the editor control is docked to fill a fixed tool window with no icon, no
    /// taskbar entry and manual start position.
    /// </summary>
    private void InitializeComponent()
    {
      this.graphicTraits = new Agilent.B1500.Test.Operation.TracerTest.GraphicTraitsUI();
      this.SuspendLayout();
      // 
      // graphicTraits
      // 
      this.graphicTraits.Dock = System.Windows.Forms.DockStyle.Fill;
      this.graphicTraits.Location = new System.Drawing.Point(0, 0);
      this.graphicTraits.Name = "graphicTraits";
      this.graphicTraits.Size = new System.Drawing.Size(481, 338);
      this.graphicTraits.TabIndex = 1;
      // 
      // GraphicTraitsDialog
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.ClientSize = new System.Drawing.Size(481, 338);
      this.Controls.Add(this.graphicTraits);
      this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.Name = "GraphicTraitsDialog";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
      this.ResumeLayout(false);
    }
  }
}
