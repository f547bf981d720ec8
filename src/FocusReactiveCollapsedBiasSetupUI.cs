/*
 * A user control that lays out the unit, source and compliance fields of a collapsed bias setup,
 * and turns focus changes on them into edit menu change requests. Focus handlers are hooked onto
 * every child control at construction. When one of the three fields gains focus, the control
 * raises EditMenuChangeRequest with either the operator or the general selection menu list, chosen
 * by the account state last passed to SetEditMenu. When the field loses focus, it raises the
 * request with the initial menu list. The Pulsed flag is stored only as the source field's label
 * text, and UpdateFields makes each field's proxy re-announce its value.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using UserAccountState = Agilent.B1500.GuiModels.MenuStateList.UserAccountState;

namespace Agilent.B1500.Test.Operation.TracerTest
{
  public partial class FocusReactiveCollapsedBiasSetupUI : FocusReactiveFolderContent, ICollapsedBiasSetupUI, ICollapsedBiasChannelSetupUI
  {
    /// <summary>
    /// These two label texts also act as the pulsed flag: IsPulsed compares the source label
    /// against SourceLabelOfPulsed, so editing either string changes what Pulsed reports.
    /// </summary>
    private const string SourceLabelOfNonPulsed = "Source :";
    private const string SourceLabelOfPulsed = "Pulse Peak :";

    /// <summary>
    /// Supplies the int[] menu state lists that are sent with every edit menu change request.
    /// </summary>
    private MenuStateList stateList = new MenuStateList();

    public FocusReactiveCollapsedBiasSetupUI()
    {
      InitializeComponent();
      // Starts in non-pulsed mode and ties the label to the constant that IsPulsed reads, rather
      // than to the designer's literal text.
      this.source.LabelText = SourceLabelOfNonPulsed;

      // Must run after InitializeComponent so the child controls already exist; controls added
      // later get no focus handlers.
      setFocusCallbacks(this);
    }

    #region Set callback event handler about focused.

    /// <summary>
    /// Walks the whole control tree depth-first and hooks every descendant's Enter and Leave. Inner
    /// controls fire these events too, but the handlers act only on senders whose type and Name
    /// match one of the three fields.
    /// </summary>
    private void setFocusCallbacks(Control parent)
    {
      foreach (Control child in parent.Controls)
      {
        if (child.Controls != null)
          setFocusCallbacks(child);

        child.Enter += new System.EventHandler(gotFocus);
        child.Leave += new System.EventHandler(lostFocus);
      }
    }

    /// <summary>
    /// The menu list depends on userAccountState, so a SetEditMenu call decides what later focus
    /// events request.
    /// </summary>
    private void gotFocus(object sender, System.EventArgs e)
    {
      if (sender is TopLabeledFocusReactiveComboBoxDescriptorField)
      {
        TopLabeledFocusReactiveComboBoxDescriptorField box = (TopLabeledFocusReactiveComboBoxDescriptorField)sender;
        if (this.unit.Name.Equals(box.Name))
        {
          if (this.userAccountState == UserAccountState.Operator)
          {
            this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.unit.Field);
          }
          else
          {
            this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.unit.Field);
          }
        }
      }
      if (sender is TopLabeledFocusReactiveTextBoxNumericPolarityField)
      {
        TopLabeledFocusReactiveTextBoxNumericPolarityField field = (TopLabeledFocusReactiveTextBoxNumericPolarityField)sender;
        if (this.source.Name.Equals(field.Name))
        {
          if (this.userAccountState == UserAccountState.Operator)
          {
            this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.source.Field);
          }
          else
          {
            this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.source.Field);
          }
        }
      }
      if (sender is TopLabeledFocusReactiveTextBoxNumericField)
      {
        TopLabeledFocusReactiveTextBoxNumericField field = (TopLabeledFocusReactiveTextBoxNumericField)sender;
        if (this.compliance.Name.Equals(field.Name))
        {
          if (this.userAccountState == UserAccountState.Operator)
          {
            this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.compliance.Field);
          }
          else
          {
            this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.compliance.Field);
          }
        }
      }
    }

    /// <summary>
    /// Restores the initial edit menu for the field that lost focus, whatever the account state.
    /// </summary>
    private void lostFocus(object sender, System.EventArgs e)
    {
      if (sender is TopLabeledFocusReactiveComboBoxDescriptorField)
      {
        TopLabeledFocusReactiveComboBoxDescriptorField box = (TopLabeledFocusReactiveComboBoxDescriptorField)sender;
        if (this.unit.Name.Equals(box.Name))
          this.changeMenu(stateList.MenuEditInitState, this.unit.Field);
      }
      if (sender is TopLabeledFocusReactiveTextBoxNumericPolarityField)
      {
        TopLabeledFocusReactiveTextBoxNumericPolarityField field = (TopLabeledFocusReactiveTextBoxNumericPolarityField)sender;
        if (this.source.Name.Equals(field.Name))
          this.changeMenu(stateList.MenuEditInitState, this.source.Field);
      }
      if (sender is TopLabeledFocusReactiveTextBoxNumericField)
      {
        TopLabeledFocusReactiveTextBoxNumericField field = (TopLabeledFocusReactiveTextBoxNumericField)sender;
        if (this.compliance.Name.Equals(field.Name))
          this.changeMenu(stateList.MenuEditInitState, this.compliance.Field);
      }
    }
    #endregion

    #region Implementation of ICollapsedBiasSetupUI

    /// <summary>
    /// Delegates to the panel; the designer sets {3, 21}, which matches each field's Indent of 3
    /// and FieldIndent of 21.
    /// </summary>
    public int[] Indents
    {
      get
      {
        return basePanel.Indents;
      }

      set
      {
        basePanel.Indents = value;
      }
    }

    #endregion

    #region Event Implementation of this

    /// <summary>
    /// Holds the enum's default value until SetEditMenu is first called.
    /// </summary>
    private UserAccountState userAccountState;

    /// <summary>
    /// Private backing store for the public EditMenuChangeRequest accessor, which hides the base
    /// class event with `new`. Handlers therefore attach here, and changeMenu raises only this one.
    /// </summary>
    private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

    /// <summary>
    /// Stores the user account state and requests the matching edit menu.
    /// </summary>
    /// <param name="userState">current user account state.</param>
    public void SetEditMenu(UserAccountState userState)
    {
      // The state is stored before the subscriber check, so later focus events use it even if
      // nobody is subscribed yet.
      this.userAccountState = userState;
      if (editMenuChangeRequest != null)
      {
        // For operators, the operator list is requested against the unit field whatever has focus.
        // Otherwise, only a focused field triggers the general list, and nothing is raised if none
        // of the three has focus.
        if (this.userAccountState == UserAccountState.Operator)
        {
          this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.unit.Field);
          return;
        }
        if (this.unit.Field.Focused)
        {
          this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.unit.Field);
        }
        if (this.source.Field.Focused)
        {
          this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.source.Field);
        }
        if (this.compliance.Field.Focused)
        {
          this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.compliance.Field);
        }
      }
    }

    public new event EditMenuChangeRequestEventHandler EditMenuChangeRequest
    {
      add
      {
        editMenuChangeRequest += value;
      }
      remove
      {
        editMenuChangeRequest -= value;
      }
    }
    #endregion

    #region Accessor to child objects

    public IDescriptorFieldCoordinator UnitFieldCoordinator
    {
      get
      {
        return unit.Field.Coordinator;
      }
    }

    public INumericTextFieldCoordinator SourceFieldCoordinator
    {
      get
      {
        return source.Field.Coordinator;
      }
    }

    public INumericTextFieldCoordinator ComplianceFieldCoordinator
    {
      get
      {
        return compliance.Field.Coordinator;
      }
    }

    public IPolarityFieldCoordinator SourcePolarity
    {
      get
      {
        return source.PolarityCoordinator;
      }
    }

    #endregion

    /// <summary>
    /// Makes each proxy re-assert its current value so bound views refresh. The casts require the
    /// proxies to implement these manip interfaces; otherwise they throw InvalidCastException.
    /// </summary>
    public void UpdateFields()
    {
      ((IDescriptorProxyManip)unit.Field.Coordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)source.Field.Coordinator.Proxy).AssertValueChange();
      ((INumericProxyManip)compliance.Field.Coordinator.Proxy).AssertValueChange();
      // The polarity coordinator is asserted through its own call, separate from the numeric proxy
      // casts above.
      source.PolarityCoordinator.AssertValueChange();
    }

    public bool Pulsed
    {
      get
      {
        return IsPulsed();
      }
      set
      {
        SetPulsed(value);
      }
    }

    /// <summary>
    /// For example, after SetPulsed(true) the label is "Pulse Peak :" and this returns true; any
    /// other label text reads as not pulsed.
    /// </summary>
    private bool IsPulsed()
    {
      return source.LabelText.Equals(SourceLabelOfPulsed);
    }

    private void SetPulsed(bool pulsed)
    {
      source.LabelText = pulsed ? SourceLabelOfPulsed : SourceLabelOfNonPulsed;
    }

    #region private method

    private void Field_Enter(object sender, EventArgs e)
    {
      // 親コントロールに、まるでマウスで親コントロールの MouseDown が起きたかのごとく通知する
      Point p = this.PointToClient(new Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y));
      this.RouteMouseDownToUpper(this, new MouseEventArgs(System.Windows.Forms.Control.MouseButtons, 1, p.X, p.Y, 0));
    }

    /// <summary>
    /// Checks which inner field currently has focus and requests the matching selection list for
    /// it; with no field focused, nothing is raised.
    /// </summary>
    private void FocusReactiveCollapsedBiasSetupUI_Enter(object sender, System.EventArgs e)
    {
      if (this.userAccountState == UserAccountState.Operator)
      {
        if (this.unit.Field.Focused)
        {
          this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.unit.Field);
        }
        if (this.source.Field.Focused)
        {
          this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.source.Field);
        }
        if (this.compliance.Field.Focused)
        {
          this.changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, this.compliance.Field);
        }
      }
      else
      {
        if (this.unit.Field.Focused)
        {
          this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.unit.Field);
        }
        if (this.source.Field.Focused)
        {
          this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.source.Field);
        }
        if (this.compliance.Field.Focused)
        {
          this.changeMenu(stateList.MenuEditVariousBoxSelectState, this.compliance.Field);
        }
      }
    }

    private void FocusReactiveCollapsedBiasSetupUI_Leave(object sender, System.EventArgs e)
    {
      if (this.unit.Focused)
      {
        this.changeMenu(stateList.MenuEditInitState, this.unit.Field);
      }
      if (this.source.Focused)
      {
        this.changeMenu(stateList.MenuEditInitState, this.source.Field);
      }
      if (this.compliance.Focused)
      {
        this.changeMenu(stateList.MenuEditInitState, this.compliance.Field);
      }
    }

    /// <summary>
    /// Copies the delegate to a local before the null check, so an unsubscribe on another thread
    /// cannot null it between the check and the call.
    /// </summary>
    private void changeMenu(int[] list, IEditMenu menu)
    {
      EditMenuChangeRequestEventHandler handler = this.editMenuChangeRequest;
      if (handler != null)
      {
        handler(list, menu);
      }
    }

    #endregion
  }
}
