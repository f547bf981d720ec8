using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
   /// <summary>
   /// The graphic traits editor: a colour (and pen) option per graph element, a choice of preset
   /// colour schemes, the number formats of the marker, monitor and intercept readouts, and how the
   /// previous trace is shown. Every change is pushed to the graph as a preview through
   /// PreviewApplying; Apply keeps it, Cancel and closing the dialog roll it back.
   /// </summary>
   public partial class GraphicTraitsUI : UserControl, IGraphicTraitsUI
   {
      #region Fields.
      private event EventHandler applied;
      private event EventHandler reset;
      private event Action<PresetGraphColors> previewColorSet;
      private event Action<IGraphicTraitsUI> cancelPreview;
      private Func<PresetGraphColors> getInitialColors;
      private Action previewApplying;
      private bool suspendPreviewApplying;
      // Set while the scheme list is being pointed at the matching preset, so that the selection
      // made from code is not taken for a user choice.
      private bool showingPreset;
      // True after a preview has been pushed and until it is applied or cancelled.
      private bool previewing;
      #endregion Fields.

      #region Construction.
      public GraphicTraitsUI()
      {
         this.InitializeComponent();
         // Empty handlers let the events be raised without null checks.
         this.applied = delegate(object sender, EventArgs args) { };
         this.reset = delegate(object sender, EventArgs args) { };
         this.previewColorSet = delegate(PresetGraphColors colors) { };
         this.cancelPreview = delegate(IGraphicTraitsUI gui) { };
         this.getInitialColors = null;
         this.previewApplying = null;
         this.suspendPreviewApplying = false;
         this.showingPreset = false;
         this.previewing = false;

         this.colorScheme.Items.Add(PresetGraphColors.TracerTest);
         this.colorScheme.Items.Add(PresetGraphColors.ClassicTest);
         this.colorScheme.Items.Add(PresetGraphColors.Grayscale);

         this.background.ColorChanged += new EventHandler(this.Preview);
         this.frame.ColorChanged += new EventHandler(this.Preview);
         this.axis.ColorChanged += new EventHandler(this.Preview);
         this.grid.ColorChanged += new EventHandler(this.Preview);
         this.grid.PenStyleChanged += new EventHandler(this.Preview);
         this.text.ColorChanged += new EventHandler(this.Preview);
         this.marker.ColorChanged += new EventHandler(this.Preview);
         this.line.ColorChanged += new EventHandler(this.Preview);
         this.workingTrace.ColorChanged += new EventHandler(this.Preview);
         this.workingTrace.ThicknessChanged += new EventHandler(this.Preview);
         this.trackingTrace.ColorChanged += new EventHandler(this.Preview);
         this.trackingTrace.ThicknessChanged += new EventHandler(this.Preview);
         this.referenceTrace.ColorChanged += new EventHandler(this.Preview);
         this.referenceTrace.ThicknessChanged += new EventHandler(this.Preview);
         this.markerEng.CheckedChanged += new EventHandler(this.SelectFormat);
         this.markerSci.CheckedChanged += new EventHandler(this.SelectFormat);
         this.monitorEng.CheckedChanged += new EventHandler(this.SelectFormat);
         this.monitorSci.CheckedChanged += new EventHandler(this.SelectFormat);
         this.interceptEng.CheckedChanged += new EventHandler(this.SelectFormat);
         this.interceptSci.CheckedChanged += new EventHandler(this.SelectFormat);
         this.markerDigits.Coordinator.ValueChanged += new EventHandler(this.Preview);
         this.monitorDigits.Coordinator.ValueChanged += new EventHandler(this.Preview);
         this.interceptDigits.Coordinator.ValueChanged += new EventHandler(this.Preview);
         this.clearTrace.CheckedChanged += new EventHandler(this.Preview);
         this.retainTrace.CheckedChanged += new EventHandler(this.Preview);
      }
      #endregion Construction.

      #region IGraphicTraitsUI Members
      public event EventHandler Applied
      {
         add { this.applied += value; }
         remove { this.applied -= value; }
      }
      public event EventHandler Reset
      {
         add { this.reset += value; }
         remove { this.reset -= value; }
      }
      public event Action<PresetGraphColors> PreviewColorSet
      {
         add { this.previewColorSet += value; }
         remove { this.previewColorSet -= value; }
      }
      public event Action<IGraphicTraitsUI> CancelPreview
      {
         add { this.cancelPreview += value; }
         remove { this.cancelPreview -= value; }
      }
      public Func<PresetGraphColors> GetInitialColors
      {
         get { return this.getInitialColors; }
         set { this.getInitialColors = value; }
      }
      public Action PreviewApplying
      {
         get { return this.previewApplying; }
         set { this.previewApplying = value; }
      }
      public bool SuspendPreviewApplying
      {
         get { return this.suspendPreviewApplying; }
         set { this.suspendPreviewApplying = value; }
      }

      public IColorOptionUI Background { get { return this.background; } }
      public IColorOptionUI Frame { get { return this.frame; } }
      public IColorOptionUI Axis { get { return this.axis; } }
      public IPenOptionUI Grid { get { return this.grid; } }
      // Explicit, so that Control.Text keeps its meaning on the control itself.
      IColorOptionUI IGraphicTraitsUI.Text { get { return this.text; } }
      public IColorOptionUI Marker { get { return this.marker; } }
      public IColorOptionUI Line { get { return this.line; } }
      public IPenOptionUI WorkingTrace { get { return this.workingTrace; } }
      public IPenOptionUI TrackingTrace { get { return this.trackingTrace; } }
      public IPenOptionUI ReferenceTrace { get { return this.referenceTrace; } }

      public RadioButton MarkerEngRadioButton { get { return this.markerEng; } }
      public RadioButton MarkerSciRadioButton { get { return this.markerSci; } }
      public TextBoxNumericField MarkerDigitsField { get { return this.markerDigits; } }
      public RadioButton MonitorEngRadioButton { get { return this.monitorEng; } }
      public RadioButton MonitorSciRadioButton { get { return this.monitorSci; } }
      public TextBoxNumericField MonitorDigitsField { get { return this.monitorDigits; } }
      public RadioButton InterceptEngRadioButton { get { return this.interceptEng; } }
      public RadioButton InterceptSciRadioButton { get { return this.interceptSci; } }
      public TextBoxNumericField InterceptDigitsField { get { return this.interceptDigits; } }
      public CheckBox ClearTraceCheckBox { get { return this.clearTrace; } }
      public CheckBox RetainTraceCheckBox { get { return this.retainTrace; } }

      /// <summary>
      /// The digit fields show and take their values through these proxies.
      /// </summary>
      public void SetProxy(NumericProxy marker, NumericProxy monitor, NumericProxy intercept)
      {
         this.markerDigits.Coordinator.Proxy = marker;
         this.monitorDigits.Coordinator.Proxy = monitor;
         this.interceptDigits.Coordinator.Proxy = intercept;
      }

      /// <summary>
      /// Settles the dependent controls after the fields were filled: a digit count applies to the
      /// engineering format only, Retain means nothing while Clear is checked, the scheme list
      /// shows the preset the colours match (or nothing), and no preview is pending any more.
      /// </summary>
      public void ResetGuiState(object sender, EventArgs e)
      {
         this.previewing = false;
         this.UpdateGuiState();
      }
      #endregion IGraphicTraitsUI Members

      #region Event processing.
      /// <summary>
      /// Every single field change ends here. The change is pushed to the graph unless the owner is
      /// filling the fields.
      /// </summary>
      private void Preview(object sender, EventArgs args)
      {
         if (!this.suspendPreviewApplying && (this.previewApplying != null))
         {
            this.previewApplying();
            this.previewing = true;
         }
         this.UpdateGuiState();
      }

      /// <summary>
      /// Switching a format unchecks one radio button and checks the other; only the checked one
      /// pushes the preview, so a switch is previewed once.
      /// </summary>
      private void SelectFormat(object sender, EventArgs args)
      {
         if (((RadioButton)sender).Checked)
         {
            this.Preview(sender, args);
         }
         else
         {
            this.UpdateGuiState();
         }
      }

      /// <summary>
      /// A scheme picked from the list recolours every option at once; the single colour changes
      /// are held back and the whole set is previewed in one go.
      /// </summary>
      private void SelectColorScheme(object sender, EventArgs args)
      {
         PresetGraphColors colors = this.colorScheme.SelectedItem as PresetGraphColors;
         if (this.showingPreset || (colors == null)) return;
         bool suspended = this.suspendPreviewApplying;
         this.suspendPreviewApplying = true;
         colors.SetColorsToGUI(this);
         this.suspendPreviewApplying = suspended;
         this.previewColorSet(colors);
         this.previewing = true;
         this.UpdateGuiState();
      }

      private void ApplyChanges(object sender, EventArgs args)
      {
         this.applied(this, EventArgs.Empty);
         this.previewing = false;
         this.UpdateGuiState();
      }

      private void CancelChanges(object sender, EventArgs args)
      {
         this.cancelPreview(this);
      }

      private void ResetChanges(object sender, EventArgs args)
      {
         this.reset(this, EventArgs.Empty);
      }

      private void UpdateGuiState()
      {
         this.markerDigits.Enabled = this.markerEng.Checked;
         this.monitorDigits.Enabled = this.monitorEng.Checked;
         this.interceptDigits.Enabled = this.interceptEng.Checked;
         this.retainTrace.Enabled = !this.clearTrace.Checked;

         this.showingPreset = true;
         this.colorScheme.SelectedIndex = -1;
         foreach (PresetGraphColors colors in this.colorScheme.Items)
         {
            if (colors.Equivalent(this))
            {
               this.colorScheme.SelectedItem = colors;
               break;
            }
         }
         this.showingPreset = false;

         // There is something to cancel while a preview is pending or while the colours differ
         // from the ones in force when the dialog opened.
         PresetGraphColors initial = (this.getInitialColors == null) ? null : this.getInitialColors();
         this.cancelButton.Enabled =
            this.previewing ||
            ((initial != null) && !initial.Equivalent(this));
      }
      #endregion Event processing.
   }
}
