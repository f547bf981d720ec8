/*
 * Hosts three numeric entry fields for measurement delay, measurement time and step or pulse
 * period, and reports edit-menu state changes to subscribers through EditMenuChangeRequest. The
 * constructor recursively hooks Enter and Leave on every nested child, and those handlers,
 * together with the control's own Enter and Leave, pick a state list from MenuStateList. The
 * choice depends on which field is involved and on the account state stored by SetEditMenu. A
 * child Leave records lastLeftField, which the control's Leave then reads to send the initial
 * state. Pulsed mode has no field of its own: it lives in the period label's text.
 */
using System;
using System.Diagnostics.Contracts;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;
using UserAccountState = Agilent.B1500.GuiModels.MenuStateList.UserAccountState;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public partial class FocusReactiveIvTraceMeasurementCommonSetupUI : UserControl, IIvTraceMeasurementCommonSetupUI {
    /// <summary>
    /// IsPulsed compares the period label against PeriodLabelOfPulsed, so editing these strings
    /// changes what Pulsed reports.
    /// </summary>
    private const string PeriodLabelOfNonPulsed = "Step Time :";
    private const string PeriodLabelOfPulsed = "Pulse Period :";
    private const string MeasTimeLabelSecond = "Meas.Time :";
    private const string MeasTimeLabelFactor = "Meas.Factor :";

    /// <summary>
    /// Handlers live in this private field, which changeMenu and SetEditMenu check for null before
    /// raising anything.
    /// </summary>
    private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
    public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
      add {
        this.editMenuChangeRequest += value;
      }
      remove {
        this.editMenuChangeRequest -= value;
      }
    }

    /// <summary>
    /// Holds the enum's default until SetEditMenu runs; the focus handlers read it to choose
    /// between the operator list and the regular selection list.
    /// </summary>
    private MenuStateList.UserAccountState userAccountState;
    private MenuStateList stateList = new MenuStateList();
    /// <summary>
    /// Written by lostFocus and read by the control's Leave handler; it is never cleared, so it
    /// keeps the last labeled field that lost focus.
    /// </summary>
    private IEditMenu lastLeftField;

    public FocusReactiveIvTraceMeasurementCommonSetupUI() {
      InitializeComponent();
      this.periodTime.LabelText = PeriodLabelOfNonPulsed;
      // Only the children are hooked here, since the loop walks parent.Controls; the control's own
      // Enter and Leave are wired in InitializeComponent.
      setFocusCallbacks(this);
    }

    public int[] Indents {
      get { return this.basePanel.Indents; }
      set { this.basePanel.Indents = value; }
    }

    public bool Pulsed {
      get { return this.IsPulsed(); }
      set { this.SetPulsed(value); }
    }

    /// <summary>
    /// Write-only. Until it is set, the label keeps the designer text "Meas. Time :", which matches
    /// neither constant.
    /// </summary>
    public bool MeasLabelFactor {
      set {
        if(value) {
          this.measurementTime.LabelText = MeasTimeLabelFactor;
        } else {
          this.measurementTime.LabelText = MeasTimeLabelSecond;
        }
      }
    }

    public INumericTextFieldCoordinator PeriodTimeFieldCoordinator { get { return this.periodTime.Field.Coordinator; } }
    public INumericTextFieldCoordinator MeasurementTimeFieldCoordinator { get { return this.measurementTime.Field.Coordinator; } }
    public INumericTextFieldCoordinator MeasurementDelayFieldCoordinator { get { return this.measurementDelay.Field.Coordinator; } }

    public void SetEditMenu(UserAccountState userState) {
      userAccountState = userState;

      // Nothing is sent without a subscriber, but the account state is still stored for later
      // focus events.
      if(this.editMenuChangeRequest != null) {
        if(userAccountState == UserAccountState.Operator) {
          // For operators the delay field's request goes out whether or not it has focus; the
          // other branch only reports fields that are focused.
          changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, measurementDelay.Field);
        } else {
          if(this.measurementDelay.Field.Focused) {
            changeMenu(stateList.MenuEditVariousBoxSelectState, this.measurementDelay.Field);
          }
          if(this.measurementTime.Field.Focused) {
            changeMenu(stateList.MenuEditVariousBoxSelectState, this.measurementTime.Field);
          }
          if(this.periodTime.Field.Focused) {
            changeMenu(stateList.MenuEditVariousBoxSelectState, this.periodTime.Field);
          }
        }
      }
    }

    private bool IsPulsed() {
      // After construction the label is "Step Time :", so this returns false; after
      // SetPulsed(true) it returns true.
      return this.periodTime.LabelText.Equals(PeriodLabelOfPulsed);
    }

    private void SetPulsed(bool pulsed) {
      this.periodTime.LabelText = (pulsed ? PeriodLabelOfPulsed : PeriodLabelOfNonPulsed);
      this.measurementDelay.Visible = pulsed;
      // With the designer sizes this gives 96 + 20 = 116, the control's initial height, so the
      // control tracks the autosized panel as the delay field is shown or hidden.
      this.Height = this.basePanel.Height + 20;
    }
   
    private void setFocusCallbacks(Control parent) {
      foreach(Control child in parent.Controls) {
        // Recursing first means inner controls such as each field's text box also get handlers;
        // gotFocus and lostFocus ignore any sender that is not a labeled field.
        if(child.Controls != null) {
          setFocusCallbacks(child);
        } 
        child.Enter += new System.EventHandler(gotFocus);
        child.Leave += new System.EventHandler(lostFocus);
      }
    }

    private void gotFocus(object sender, System.EventArgs e) {
      if(sender is TopLabeledFocusReactiveTextBoxNumericField) {
        TopLabeledFocusReactiveTextBoxNumericField field = (TopLabeledFocusReactiveTextBoxNumericField)sender;
        if(userAccountState == UserAccountState.Operator) {
          // Matching is by Name, so each field's designer name must stay unique.
          if (this.measurementDelay.Name.Equals(field.Name)) {
            changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.measurementDelay.Field);
          }
          if(this.measurementTime.Name.Equals(field.Name)) {
            changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.measurementTime.Field);
          }
          if(this.periodTime.Name.Equals(field.Name)) {
            changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.periodTime.Field);
          }
        } else {
          if(this.measurementDelay.Name.Equals(field.Name)) {
            changeMenu(stateList.MenuEditVariousBoxSelectState, this.measurementDelay.Field);
          }
          if(this.measurementTime.Name.Equals(field.Name)) {
            changeMenu(stateList.MenuEditVariousBoxSelectState, this.measurementTime.Field);
          }
          if(this.periodTime.Name.Equals(field.Name)) {
            changeMenu(stateList.MenuEditVariousBoxSelectState, this.periodTime.Field);
          }
        }
      }
    }

    private void lostFocus(object sender, System.EventArgs e) {
      if(sender is TopLabeledFocusReactiveTextBoxNumericField) {
        TopLabeledFocusReactiveTextBoxNumericField field = (TopLabeledFocusReactiveTextBoxNumericField)sender;
        // This is recorded before any menu request so that the control's Leave handler, which
        // fires afterwards, can tell which field was left.
        lastLeftField = field.Field;
        // When focus is lost, the regular selection list is sent for operators as well.
        if(this.measurementDelay.Name.Equals(field.Name)) {
          changeMenu(stateList.MenuEditVariousBoxSelectState, this.measurementDelay.Field);
        }
        if(this.measurementTime.Name.Equals(field.Name)) {
          changeMenu(stateList.MenuEditVariousBoxSelectState, this.measurementTime.Field);
        }
        if(this.periodTime.Name.Equals(field.Name)) {
          changeMenu(stateList.MenuEditVariousBoxSelectState, this.periodTime.Field);
        }

      }
    }

    private void FocusReactiveIvTraceMeasurementCommonSetupUI_Enter(object sender, EventArgs e) {
      if(userAccountState == UserAccountState.Operator) {
        if(this.measurementDelay.Field.Focused) {
          changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.measurementDelay.Field);
        }
        if(this.measurementTime.Field.Focused) {
          changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.measurementTime.Field);
        }
        if(this.periodTime.Field.Focused) {
          changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.periodTime.Field);
        }
      } else {
        if(this.measurementDelay.Field.Focused) {
          changeMenu(stateList.MenuEditVariousBoxSelectState, this.measurementDelay.Field);
        }
        if(this.measurementTime.Field.Focused) {
          changeMenu(stateList.MenuEditVariousBoxSelectState, this.measurementTime.Field);
        }
        if(this.periodTime.Field.Focused) {
          changeMenu(stateList.MenuEditVariousBoxSelectState, this.periodTime.Field);
        }
      }
    }

    /// <summary>
    /// This tests the field last left rather than Focused, unlike the Enter handler, since focus may
    /// already have moved when this fires.
    /// </summary>
    private void FocusReactiveIvTraceMeasurementCommonSetupUI_Leave(object sender, EventArgs e) {
      // If lastLeftField is null or belongs to no field here, no request is sent.
      if(object.ReferenceEquals(lastLeftField, this.measurementDelay.Field)) {
        changeMenu(stateList.MenuEditInitState, this.measurementDelay.Field);
      }
      if(object.ReferenceEquals(lastLeftField, this.measurementTime.Field)) {
        changeMenu(stateList.MenuEditInitState, this.measurementTime.Field);
      }
      if(object.ReferenceEquals(lastLeftField, this.periodTime.Field)) {
        changeMenu(stateList.MenuEditInitState, this.periodTime.Field);
      }
    }

    /// <summary>
    /// Requests are dropped when no handler is attached, so the callers need no null checks of
    /// their own.
    /// </summary>
    private void changeMenu(int[] list, IEditMenu menu) {
      if(this.editMenuChangeRequest != null) {
        editMenuChangeRequest(list, menu);
      }
    }
  }
}
