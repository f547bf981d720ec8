using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// The expanded primary sweep panel: mode, start and stop with polarity, the derived step,
    /// number of steps, interlacing, compliance, power compliance, output voltage comparison, the
    /// pulse fields, dual polarity and hold time. It exposes each field's coordinator to the host
    /// and raises EditMenuChangeRequest when focus moves between fields.
    /// </summary>
    public partial class FocusReactiveIvTraceExpandedPrimarySetupUI
        : FocusReactiveFolderContent
        , IIvTraceExpandedPrimarySetupUI
    {
        #region Constructors

        /// <summary>
        /// Focus handlers are attached after InitializeComponent so that every designer-created
        /// child control is already present to receive them.
        /// </summary>
        public FocusReactiveIvTraceExpandedPrimarySetupUI()
        {
            InitializeComponent();
            // The read-only step field is left out: it never changes the edit menu.
            this.editors = new EditorField[] {
                new EditorField(mode, mode.Field),
                new EditorField(start, start.Field),
                new EditorField(stop, stop.Field),
                new EditorField(noOfSteps, noOfSteps.Field),
                new EditorField(interlacing, interlacing.Field),
                new EditorField(compliance, compliance.Field),
                new EditorField(pwrComp, pwrComp.Field),
                new EditorField(outputVComp, outputVComp.Field),
                new EditorField(pulseBase, pulseBase.Field),
                new EditorField(pulseDelay, pulseDelay.Field),
                new EditorField(pulseWidth, pulseWidth.Field),
                new EditorField(polarity, polarity.Field),
                new EditorField(holdTime, holdTime.Field),
            };
            setFocusCallbacks(this);
        }

        #endregion Constructors

        /// <summary>
        /// Holds the menu state arrays passed to listeners; operator and non-operator use different
        /// arrays.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        private EditorField[] editors;

        #region Public Properties

        public Int32[] Indents
        {
            get { return basePanel.Indents; }
            set { basePanel.Indents = value; }
        }

        public bool Pulsed
        {
            // Reads visibility of pulseBase only; the three pulse fields are always switched
            // together by SetPulsed, so one stands for all.
            get { return pulseBase.Visible; }
            set { SetPulsed(value); }
        }

        public Boolean OutputVCompOperable
        {
            // Operability is the field's visibility, so hiding it also removes it from focus and
            // layout.
            get { return outputVComp.Visible; }
            set { outputVComp.Visible = value; }
        }

        public IDescriptorFieldCoordinator ModeFieldCoordinator { get { return mode.Field.Coordinator; } }
        public INumericTextFieldCoordinator StartFieldCoordinator { get { return start.Field.Coordinator; } }
        public INumericTextFieldCoordinator StopFieldCoordinator { get { return stop.Field.Coordinator; } }
        public INumericTextFieldCoordinator NoOfStepsFieldCoordinator { get { return noOfSteps.Field.Coordinator; } }
        public INumericTextFieldCoordinator StepFieldCoordinator { get { return step.Field.Coordinator; } }
        public INumericTextFieldCoordinator InterlacingFieldCoordinator { get { return interlacing.Field.Coordinator; } }
        public INumericTextFieldCoordinator PulseBaseFieldCoordinator { get { return pulseBase.Field.Coordinator; } }
        public INumericTextFieldCoordinator PulseWidthFieldCoordinator { get { return pulseWidth.Field.Coordinator; } }
        public INumericTextFieldCoordinator PulseDelayFieldCoordinator { get { return pulseDelay.Field.Coordinator; } }
        public INumericTextFieldCoordinator ComplianceFieldCoordinator { get { return compliance.Field.Coordinator; } }
        public INumericTextFieldCoordinator PwrCompFieldCoordinator { get { return pwrComp.Field.Coordinator; } }
        public INumericTextFieldCoordinator OutputVCompFieldCoordinator { get { return outputVComp.Field.Coordinator; } }
        public IDescriptorFieldCoordinator PolarityFieldCoordinator { get { return polarity.Field.Coordinator; } }
        public INumericTextFieldCoordinator HoldTimeFieldCoordinator { get { return holdTime.Field.Coordinator; } }
        public IPolarityFieldCoordinator StartPolarity { get { return start.PolarityCoordinator; } }
        public IPolarityFieldCoordinator StopPolarity { get { return stop.PolarityCoordinator; } }

        /// <summary>
        /// Makes each field's proxy assert a value change so the displayed values refresh from
        /// their models; the read-only step field is included, so a derived step value is
        /// redisplayed with the others. The casts throw if a proxy does not implement the manip
        /// interface.
        /// </summary>
        public void UpdateFields()
        {
            ((IDescriptorProxyManip)mode.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)start.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)stop.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)noOfSteps.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)interlacing.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)pulseBase.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)pulseWidth.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)pulseDelay.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)compliance.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)pwrComp.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)outputVComp.Field.Coordinator.Proxy).AssertValueChange();
            ((IDescriptorProxyManip)polarity.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)step.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)holdTime.Field.Coordinator.Proxy).AssertValueChange();
            start.PolarityCoordinator.AssertValueChange();
            stop.PolarityCoordinator.AssertValueChange();
        }

        #endregion Public Properties

        #region Internal Methods

        /// <summary>
        /// Layout is suspended on both the inner panel and this control so the three visibility
        /// changes produce a single reflow.
        /// </summary>
        private void SetPulsed(Boolean pulsed)
        {
            basePanel.SuspendLayout();
            SuspendLayout();
            pulseBase.Visible = pulsed;
            pulseWidth.Visible = pulsed;
            pulseDelay.Visible = pulsed;
            // Inner panel is laid out before this control, because this control's auto size
            // depends on the panel's new height.
            basePanel.ResumeLayout(false);
            basePanel.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        /// <summary>
        /// Stores the role first so that later focus events use it. For Operator the request is
        /// always sent with the mode editor as target; for other roles one request is sent for
        /// each editor that holds focus.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            this.userAccountState = userState;

            if (editMenuChangeRequest != null)
            {
                if (userAccountState == MenuStateList.UserAccountState.Operator)
                {
                    this.changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState, this.mode.Field);
                }
                else
                {
                    foreach (EditorField item in editors)
                    {
                        if (item.Editor.Focused)
                        {
                            this.changeMenu(this.stateList.MenuEditVariousBoxSelectState, (IEditMenu)item.Editor);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The select state list for the role last given to SetEditMenu.
        /// </summary>
        private Int32[] SelectState()
        {
            return (userAccountState == MenuStateList.UserAccountState.Operator)
                ? this.stateList.MenuEditVariousBoxSelectOperatorState
                : this.stateList.MenuEditVariousBoxSelectState;
        }

        #endregion Internal Methods

        #region Event Publishers

        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Defaults to the enum's zero value until SetEditMenu is called.
        /// </summary>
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
        /// Recurses into the whole control tree, hooking every nested control as well as the
        /// top-level fields.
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
        /// Matches the sender to a field by Name, so each field's Name must stay unique within the
        /// panel. Nested controls of a field have other names and change nothing.
        /// </summary>
        private void gotFocus(object sender, EventArgs e)
        {
            foreach (EditorField item in editors)
            {
                if (item.Field.Name.Equals(((Control)sender).Name) && (sender.GetType() == item.Field.GetType()))
                {
                    changeMenu(SelectState(), (IEditMenu)item.Editor);
                }
            }
        }

        /// <summary>
        /// On leaving any field the menu returns to the initial edit state, whatever the role.
        /// </summary>
        private void lostFocus(object sender, EventArgs e)
        {
            foreach (EditorField item in editors)
            {
                if (item.Field.Name.Equals(((Control)sender).Name) && (sender.GetType() == item.Field.GetType()))
                {
                    changeMenu(this.stateList.MenuEditInitState, (IEditMenu)item.Editor);
                }
            }
        }

        /// <summary>
        /// Runs when focus enters the panel as a whole, and re-sends the request for whichever
        /// inner editor already holds focus.
        /// </summary>
        private void FocusReactiveIvTraceExpandedPrimarySetupUI_Enter(object sender, EventArgs e)
        {
            foreach (EditorField item in editors)
            {
                if (item.Editor.Focused)
                {
                    changeMenu(SelectState(), (IEditMenu)item.Editor);
                }
            }
        }

        /// <summary>
        /// When focus leaves the panel, the editor that held it gets the initial edit state.
        /// </summary>
        private void FocusReactiveIvTraceExpandedPrimarySetupUI_Leave(object sender, EventArgs e)
        {
            foreach (EditorField item in editors)
            {
                if (item.Editor.Focused)
                {
                    changeMenu(this.stateList.MenuEditInitState, (IEditMenu)item.Editor);
                }
            }
        }

        #endregion Event Subscribers

        /// <summary>
        /// Does nothing while no listener is attached; the array and target field pass through
        /// unchanged.
        /// </summary>
        private void changeMenu(Int32[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
            {
                editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// A labeled field of this panel and its inner editor, which is the target of the menu
        /// requests.
        /// </summary>
        private struct EditorField
        {
            public readonly Control Field;
            public readonly Control Editor;

            public EditorField(Control field, Control editor)
            {
                this.Field = field;
                this.Editor = editor;
            }
        }
    }
}
