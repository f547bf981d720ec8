/*
 * Builds a column of labelled numeric entry fields (Start, Stop, Step, No. of Steps, compliance
 * limits, pulse timing, Hold Time) and tells a listener which edit menu to show as focus moves
 * among them. The constructor creates the controls, then hooks Enter and Leave on every nested
 * control. Entering a field raises EditMenuChangeRequest with a select-state array, and leaving it
 * raises the init-state array. SetEditMenu stores the account state that the focus handlers read
 * later, so the menu chosen on focus depends on its last call. Outside code reaches values only
 * through the coordinator properties, and Pulsed shows or hides the three pulse rows.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public partial class FocusReactiveExpandedSecondarySetupUI
        : FocusReactiveFolderContent
        , IExpandedSecondarySetupUI
    {
        #region Constructors

        /// <summary>
        /// Order matters: InitializeComponent must build and add the controls first, because
        /// setFocusCallbacks only hooks controls already in the tree, and a control added
        /// afterwards gets no focus handlers.
        /// </summary>
        public FocusReactiveExpandedSecondarySetupUI()
        {
            InitializeComponent();
            setFocusCallbacks(this);
        }

        #endregion Constructors
        /// <summary>
        /// Supplies the integer arrays that are sent with EditMenuChangeRequest; the code here only
        /// reads its members and never replaces the instance.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        #region Public Properties

        /// <summary>
        /// Passed straight through to the layout panel. The designer starts it as an empty array,
        /// and this control adds no handling of its own.
        /// </summary>
        public Int32[] Indents
        {
            get { return basePanel.Indents; }
            set { basePanel.Indents = value; }
        }

        /// <summary>
        /// The getter reads only pulseBase, while the setter changes pulseBase, pulseWidth and
        /// pulseDelay together. Because Control.Visible reads false whenever a parent is hidden,
        /// the getter returns false while this control is not shown, even after Pulsed was set
        /// true.
        /// </summary>
        public bool Pulsed
        {
            get { return IsPulsed(); }
            set { SetPulsed(value); }
        }

        /// <summary>
        /// Shows or hides the V Compliance row, and the same parent-visibility rule applies to the
        /// getter. Hiding it removes one 32-pixel row from the auto-sized column.
        /// </summary>
        public Boolean OutputVCompOperable
        {
            get { return outputVComp.Visible; }
            set { outputVComp.Visible = value; }
        }

        /// <summary>
        /// Each property hands out one field's coordinator, so callers can read and set values
        /// without touching the controls. The read-only step field still exposes a coordinator
        /// here.
        /// </summary>
        public INumericTextFieldCoordinator StartFieldCoordinator { get { return start.Field.Coordinator; } }
        public INumericTextFieldCoordinator StopFieldCoordinator { get { return stop.Field.Coordinator; } }
        public INumericTextFieldCoordinator NoOfStepsFieldCoordinator { get { return noOfSteps.Field.Coordinator; } }
        public INumericTextFieldCoordinator StepFieldCoordinator { get { return step.Field.Coordinator; } }
        public INumericTextFieldCoordinator PulseBaseFieldCoordinator { get { return pulseBase.Field.Coordinator; } }
        public INumericTextFieldCoordinator PulseWidthFieldCoordinator { get { return pulseWidth.Field.Coordinator; } }
        public INumericTextFieldCoordinator PulseDelayFieldCoordinator { get { return pulseDelay.Field.Coordinator; } }
        public INumericTextFieldCoordinator ComplianceFieldCoordinator { get { return compliance.Field.Coordinator; } }
        public INumericTextFieldCoordinator PwrCompFieldCoordinator { get { return pwrComp.Field.Coordinator; } }
        public INumericTextFieldCoordinator OutputVCompFieldCoordinator { get { return outputVComp.Field.Coordinator; } }
        public INumericTextFieldCoordinator HoldTimeFieldCoordinator { get { return holdTime.Field.Coordinator; } }
        /// <summary>
        /// Only start and stop are polarity fields, so only they offer a polarity coordinator.
        /// </summary>
        public IPolarityFieldCoordinator StartPolarity { get { return start.PolarityCoordinator; } }
        public IPolarityFieldCoordinator StopPolarity { get { return stop.PolarityCoordinator; } }

        /// <summary>
        /// Calls AssertValueChange on the coordinator proxy of all eleven numeric fields, the
        /// read-only step included, and then on the two polarity coordinators. One call therefore
        /// covers every field in the column, and a field added in the designer needs its own line
        /// here.
        /// </summary>
        public void UpdateFields()
        {
            start.Field.Coordinator.Proxy.AssertValueChange();
            stop.Field.Coordinator.Proxy.AssertValueChange();
            noOfSteps.Field.Coordinator.Proxy.AssertValueChange();
            pulseBase.Field.Coordinator.Proxy.AssertValueChange();
            pulseWidth.Field.Coordinator.Proxy.AssertValueChange();
            pulseDelay.Field.Coordinator.Proxy.AssertValueChange();
            compliance.Field.Coordinator.Proxy.AssertValueChange();
            pwrComp.Field.Coordinator.Proxy.AssertValueChange();
            outputVComp.Field.Coordinator.Proxy.AssertValueChange();
            step.Field.Coordinator.Proxy.AssertValueChange();
            holdTime.Field.Coordinator.Proxy.AssertValueChange();
            start.PolarityCoordinator.AssertValueChange();
            stop.PolarityCoordinator.AssertValueChange();
        }
        #endregion Public Properties
        #region Internal Methods

        private Boolean IsPulsed()
        {
            return pulseBase.Visible;
        }

        /// <summary>
        /// Both layouts are suspended, so the three visibility changes lead to one relayout instead
        /// of three. The inner panel is resumed and laid out first, so the outer auto-sized control
        /// lays out against the panel's new size. With the designer's 32-pixel rows, hiding the
        /// pulse rows shrinks the column from 11 rows (352 px) to 8 rows (256 px).
        /// </summary>
        private void SetPulsed(Boolean pulsed)
        {
            basePanel.SuspendLayout();
            SuspendLayout();
            pulseBase.Visible = pulsed;
            pulseWidth.Visible = pulsed;
            pulseDelay.Visible = pulsed;
            basePanel.ResumeLayout(false);
            basePanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
        /// <summary>
        /// Stores the account state, then, only when a handler is attached, resends the menu at
        /// once. For Operator it always sends the operator select state with the start field,
        /// whichever field has focus. For any other state it sends the general select state for
        /// each field whose inner text field has focus, and sends nothing if none has. The step
        /// field is never checked.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            // Kept even when no handler is attached, so later focus changes still use it. Before
            // the first call it holds the enum's default value.
            this.userAccountState = userState;

            if (editMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {

                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.start.Field);
                }
                else
                {
                    if (this.start.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.start.Field);

                    }
                    if (this.stop.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);

                    }
                    if (this.noOfSteps.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);

                    }
                    if (this.compliance.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.compliance.Field);

                    }
                    if (this.pwrComp.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.pwrComp.Field);

                    }
                    if (this.outputVComp.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.outputVComp.Field);

                    }
                    if (this.pulseBase.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.pulseBase.Field);

                    }
                    if (this.pulseWidth.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.pulseWidth.Field);

                    }
                    if (this.pulseDelay.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.pulseDelay.Field);

                    }
                    if (this.holdTime.Field.Focused)
                    {
                        this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.holdTime.Field);

                    }
                }
            }
        }
        #endregion Internal Methods
        #region Event Publishers
        /// <summary>
        /// Private backing delegate for EditMenuChangeRequest. It lets changeMenu test for
        /// subscribers and invoke them directly.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        private MenuStateList.UserAccountState userAccountState;

        /// <summary>
        /// This event notifies that there is something for the NavigationMenu Editxxx to change.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }

        #endregion Event Publishers
        #region Event Subscribers
        /// <summary>
        /// Walks the control tree depth first, handling an item's children before the item itself,
        /// and attaches gotFocus and lostFocus to every control it finds. Enter and Leave fire on a
        /// container when focus moves into or out of any of its children, so entering a field's
        /// inner text box also reaches the field wrapper. The handlers then filter by sender type.
        /// </summary>
        private void setFocusCallbacks(Control parent)
        {
            foreach (Control item in parent.Controls)
            {
                if (item.Controls != null)
                {
                    setFocusCallbacks(item);
                }
                item.Enter += gotFocus;
                item.Leave += lostFocus;
            }
        }

        /// <summary>
        /// Sends a select state for the field wrapper that focus entered: the operator array when
        /// the stored state is Operator, and the general select array otherwise. The match uses the
        /// Name set in the designer, so each wrapper needs a unique Name. The read-only step field
        /// and other sender types fall through with no request.
        /// </summary>
        private void gotFocus(object sender, EventArgs e)
        {
            if (sender is TopLabeledFocusReactiveTextBoxNumericField)
            {
                TopLabeledFocusReactiveTextBoxNumericField clnt =
                    (sender as TopLabeledFocusReactiveTextBoxNumericField);
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (noOfSteps.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, noOfSteps.Field);
                    if (compliance.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, compliance.Field);
                    if (pwrComp.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, pwrComp.Field);
                    if (outputVComp.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, outputVComp.Field);
                    if (pulseBase.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, pulseBase.Field);
                    if (pulseDelay.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, pulseDelay.Field);
                    if (pulseWidth.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, pulseWidth.Field);
                    if (holdTime.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, holdTime.Field);
                }
                else
                {
                    if (noOfSteps.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectState, noOfSteps.Field);
                    if (compliance.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectState, compliance.Field);
                    if (pwrComp.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectState, pwrComp.Field);
                    if (outputVComp.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectState, outputVComp.Field);
                    if (pulseBase.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectState, pulseBase.Field);
                    if (pulseDelay.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectState, pulseDelay.Field);
                    if (pulseWidth.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectState, pulseWidth.Field);
                    if (holdTime.Name.Equals(clnt.Name)) changeMenu(stateList.MenuEditVariousBoxSelectState, holdTime.Field);
                }
            }
            // A separate check is needed because start and stop use the polarity field type. It is
            // a plain if, not an else-if, so both type checks always run.
            if (sender is TopLabeledFocusReactiveTextBoxNumericPolarityField)
            {
                TopLabeledFocusReactiveTextBoxNumericPolarityField clnt =
                    (sender as TopLabeledFocusReactiveTextBoxNumericPolarityField);
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    if (start.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, start.Field);
                    if (stop.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, stop.Field);
                }
                else
                {
                    if (start.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditVariousBoxSelectState, start.Field);
                    if (stop.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditVariousBoxSelectState, stop.Field);
                }
            }
        }

        /// <summary>
        /// Mirrors gotFocus, but sends the init-state array whatever the account state is, so the
        /// listener is told to reset whenever focus leaves a field wrapper.
        /// </summary>
        private void lostFocus(object sender, EventArgs e)
        {
            if (sender is TopLabeledFocusReactiveTextBoxNumericField)
            {
                TopLabeledFocusReactiveTextBoxNumericField clnt = (sender as TopLabeledFocusReactiveTextBoxNumericField);
                if (noOfSteps.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditInitState, noOfSteps.Field);
                if (compliance.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditInitState, compliance.Field);
                if (pwrComp.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditInitState, pwrComp.Field);
                if (outputVComp.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditInitState, outputVComp.Field);
                if (pulseBase.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditInitState, pulseBase.Field);
                if (pulseDelay.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditInitState, pulseDelay.Field);
                if (pulseWidth.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditInitState, pulseWidth.Field);
                if (holdTime.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditInitState, holdTime.Field);
            }
            if (sender is TopLabeledFocusReactiveTextBoxNumericPolarityField)
            {
                TopLabeledFocusReactiveTextBoxNumericPolarityField clnt =
                    (sender as TopLabeledFocusReactiveTextBoxNumericPolarityField);
                if (start.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditInitState, start.Field);
                if (stop.Name.Equals(clnt.Name)) changeMenu(this.stateList.MenuEditInitState, stop.Field);
            }
        }

        /// <summary>
        /// Handles Enter on the whole control by resending the select state for whichever inner
        /// text field already holds focus. For example, if focus comes back straight onto the
        /// compliance field, compliance.Field is Focused and its select array is sent. Unlike
        /// SetEditMenu, the Operator branch here follows the focused field rather than always
        /// naming start.
        /// </summary>
        private void FocusReactiveExpandedSecondarySetupUI_Enter(object sender, EventArgs e)
        {
            if (userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (this.start.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.start.Field);

                }

                if (this.stop.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.stop.Field);

                }
                if (this.noOfSteps.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.noOfSteps.Field);

                }
                if (this.compliance.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.compliance.Field);

                }
                if (this.pwrComp.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.pwrComp.Field);

                }
                if (this.outputVComp.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.outputVComp.Field);

                }
                if (this.pulseBase.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.pulseBase.Field);

                }
                if (this.pulseWidth.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.pulseWidth.Field);

                }
                if (this.pulseDelay.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.pulseDelay.Field);

                }
                if (this.holdTime.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.holdTime.Field);

                }
            }
            else
            {
                if (this.start.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.start.Field);

                }
                if (this.stop.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.stop.Field);

                }
                if (this.noOfSteps.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.noOfSteps.Field);

                }
                if (this.compliance.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.compliance.Field);

                }
                if (this.pwrComp.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.pwrComp.Field);

                }
                if (this.outputVComp.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.outputVComp.Field);

                }
                if (this.pulseBase.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.pulseBase.Field);

                }
                if (this.pulseWidth.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.pulseWidth.Field);

                }
                if (this.pulseDelay.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.pulseDelay.Field);

                }
                if (this.holdTime.Field.Focused)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, this.holdTime.Field);

                }
            }

        }

        /// <summary>
        /// Handles Leave on the whole control by sending the init state. It tests each wrapper's
        /// own Focused flag rather than its inner Field, as the Enter handler does, so it sends a
        /// request only for a wrapper that holds focus itself.
        /// </summary>
        private void FocusReactiveExpandedSecondarySetupUI_Leave(object sender, EventArgs e)
        {
            if (this.start.Focused)
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.start.Field);

            }
            if (this.stop.Focused)
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.stop.Field);

            }
            if (this.noOfSteps.Focused)
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.noOfSteps.Field);

            }
            if (this.compliance.Focused)
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.compliance.Field);

            }
            if (this.pwrComp.Focused)
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.pwrComp.Field);

            }
            if (this.outputVComp.Focused)
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.outputVComp.Field);

            }
            if (this.pulseBase.Focused)
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.pulseBase.Field);

            }
            if (this.pulseWidth.Focused)
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.pulseWidth.Field);

            }
            if (this.pulseDelay.Focused)
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.pulseDelay.Field);

            }
            if (this.holdTime.Focused)
            {
                this.changeMenu(this.stateList.MenuEditInitState, this.holdTime.Field);

            }
        }

        #endregion Event Subscribers
        /// <summary>
        /// The single place that raises EditMenuChangeRequest, passing the state array and the
        /// field as the edit-menu target. Every handler goes through it, so with no subscriber
        /// nothing happens.
        /// </summary>
        private void changeMenu(Int32[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }
    }
}
