/*
 * Implements a WinForms panel of seven labelled bias fields (unit, source, compliance, V
 * compliance, pulse base, pulse delay, pulse width) and turns focus moving among them into
 * edit-menu change requests. The constructor hooks gotFocus and lostFocus onto the Enter and Leave
 * events of every descendant control, and the designer code wires the control's own Enter and
 * Leave handlers. All of these work out which field is involved and call changeMenu, which hands a
 * MenuStateList state array and that field to the delegate held in es. Which select state is sent
 * depends on userAccountState, which SetEditMenu stores. Pulsed mode is kept only in the source
 * field's label text, and changing it shows or hides the three pulse fields.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.Nls.CoreTextResources;
using Agilent.B1500.Nls.TestTextResources;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public partial class FocusReactiveExpandedBiasSetupUI : FocusReactiveFolderContent, IExpandedBiasSetupUI, IExpandedBiasChannelSetupUI
    {
        /// <summary>
        /// Private event that only adds handlers to and removes them from es; the public
        /// EditMenuChangeRequest goes through it, so every subscriber ends up in the one es
        /// delegate that changeMenu invokes.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest
        {
            add
            {
                es += value;
            }
            remove
            {
                es -= value;
            }
        }
        /// <summary>
        /// Supplies the int[] menu states (select, operator select and init) that are passed on
        /// with each request.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Label texts that double as the pulsed flag: IsPulsed compares the label with
        /// SourceLabelOfPulsed, so editing either string, or setting the source label elsewhere,
        /// changes what Pulsed reports. The designer starts the label as "Source :", so Pulsed
        /// reads false until SetPulsed(true) runs.
        /// </summary>
        private const string SourceLabelOfNonPulsed = "Source :";
        private const string SourceLabelOfPulsed = "Pulse Peak :";
        /// <summary>
        /// Backing delegate for the edit-menu event; while it is null, changeMenu and SetEditMenu
        /// do nothing.
        /// </summary>
        private EditMenuChangeRequestEventHandler es;
        /// <summary>
        /// Holds the enum's default value until SetEditMenu is first called, and focus handlers
        /// running before then choose their menu state from that default.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;

        /// <summary>
        /// InitializeComponent must run first, because setFocusCallbacks only walks the controls
        /// that already exist; a control added to the panel after construction gets no focus
        /// handlers.
        /// </summary>
        public FocusReactiveExpandedBiasSetupUI()
        {
            InitializeComponent();
            setFocusCallbacks(this);
        }

        /// <summary>
        /// Passes straight through to the flow panel's indent array, which the designer sets to an
        /// empty array.
        /// </summary>
        public int[] Indents
        {
            get { return basePanel.Indents; }
            set { basePanel.Indents = value; }
        }

        /// <summary>
        /// Pulsed has no backing field: reading it compares label text, and writing it relabels the
        /// source field and toggles the pulse fields.
        /// </summary>
        public bool Pulsed
        {
            get { return IsPulsed(); }
            set { SetPulsed(value); }
        }

        /// <summary>
        /// Backed by Control.Visible on the V compliance field. The WinForms getter also reads
        /// false while any parent is hidden, so a value that was just set true can read back false
        /// before the panel is shown.
        /// </summary>
        public bool OutputVCompOperable
        {
            get { return outputVComp.Visible; }
            set { outputVComp.Visible = value; }
        }

        #region FieldContainerItems IExpandedBiasSetupUI Member
        /// <summary>
        /// Each coordinator property returns the coordinator of the inner Field of one designer
        /// control, giving outside code access to that field's value without touching the control
        /// itself.
        /// </summary>
        public IDescriptorFieldCoordinator UnitFieldCoordinator
        {
            get { return unit.Field.Coordinator; }
        }

        public INumericTextFieldCoordinator PulseBaseFieldCoordinator
        {
            get { return pulseBase.Field.Coordinator; }
        }

        public INumericTextFieldCoordinator PulseWidthFieldCoordinator
        {
            get { return pulseWidth.Field.Coordinator; }
        }

        public INumericTextFieldCoordinator PulseDelayFieldCoordinator
        {
            get { return pulseDelay.Field.Coordinator; }
        }

        public INumericTextFieldCoordinator SourceFieldCoordinator
        {
            get { return source.Field.Coordinator; }
        }

        public INumericTextFieldCoordinator ComplianceFieldCoordinator
        {
            get { return compliance.Field.Coordinator; }
        }

        public INumericTextFieldCoordinator OutputVCompFieldCoordinator
        {
            get { return outputVComp.Field.Coordinator; }
        }

        public IPolarityFieldCoordinator SourcePolarity
        {
            get { return source.PolarityCoordinator; }
        }

        /// <summary>
        /// Calls AssertValueChange on the proxy of each of the seven field coordinators, then on
        /// the source polarity coordinator. The explicit casts throw InvalidCastException if a
        /// proxy does not implement IDescriptorProxyManip or INumericProxyManip.
        /// </summary>
        public void UpdateFields()
        {
            ((IDescriptorProxyManip)unit.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)pulseBase.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)pulseWidth.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)pulseDelay.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)source.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)compliance.Field.Coordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)outputVComp.Field.Coordinator.Proxy).AssertValueChange();
            // Polarity belongs to the source field but has its own coordinator, so it is asserted
            // on its own after the numeric proxies.
            source.PolarityCoordinator.AssertValueChange();
        }
        #endregion FieldContainerItems Member

        /// <summary>
        /// Lets the owner set the account state and re-send the edit menu for the current focus.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {    
            // The state is stored before the null check, so later focus events use it even when no
            // handler is subscribed yet.
            userAccountState = userState;
            if (es != null)
            {  
                // For an advanced operator the operator select state is sent for unit.Field
                // whether or not that field has focus; other users get the plain select state only
                // for whichever fields are focused.
                if (userAccountState == MenuStateList.UserAccountState.AdvancedOperator)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, unit.Field);
                }
                else
                {
                    // Each check is independent, so if more than one inner field reported Focused,
                    // one request would be sent for each of them, in this order.
                    if (unit.Field.Focused) changeMenu(stateList.MenuEditVariousBoxSelectState, unit.Field);
                    if (source.Field.Focused) changeMenu(stateList.MenuEditVariousBoxSelectState, source.Field);
                    if (compliance.Field.Focused) changeMenu(stateList.MenuEditVariousBoxSelectState, compliance.Field);
                    if (outputVComp.Field.Focused) changeMenu(stateList.MenuEditVariousBoxSelectState, outputVComp.Field);
                    if (pulseBase.Field.Focused) changeMenu(stateList.MenuEditVariousBoxSelectState, pulseBase.Field);
                    if (pulseDelay.Field.Focused) changeMenu(stateList.MenuEditVariousBoxSelectState, pulseDelay.Field);
                    if (pulseWidth.Field.Focused) changeMenu(stateList.MenuEditVariousBoxSelectState, pulseWidth.Field);
                }   
            }
        }

        /// <summary>
        /// True only when the label exactly matches "Pulse Peak :"; any other text, including a
        /// changed localised string, reads as not pulsed.
        /// </summary>
        private bool IsPulsed()
        {
            return (source.LabelText == SourceLabelOfPulsed);
        }

        /// <summary>
        /// The label changes first, outside the layout suspension, because the layout pass after
        /// resuming measures the new label text as well.
        /// </summary>
        private void SetPulsed(bool pulsed)
        {
            source.LabelText = pulsed ? SourceLabelOfPulsed : SourceLabelOfNonPulsed;
            
            // Suspending both the panel and the control lets the three Visible changes take effect
            // in one layout pass rather than one pass each.
            this.basePanel.SuspendLayout();
            this.SuspendLayout();
            pulseBase.Visible = pulsed;
            pulseWidth.Visible = pulsed;
            pulseDelay.Visible = pulsed;
            // The panel is resumed and laid out before the control, so the control's GrowAndShrink
            // auto-size uses the panel's new size. For example, hiding the three 32-pixel pulse
            // rows shrinks the panel from 224 to 128 pixels high.
            this.basePanel.ResumeLayout(false);
            this.basePanel.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Turns focus entry into a simulated mouse-down for the base class: it reads the cursor's
        /// screen position and maps it into this control's coordinates.
        /// </summary>
        private void Field_Enter(object sender, EventArgs e)
        {
            // Cursor.Position is in screen coordinates; PointToClient shifts it by this control's
            // screen origin, so a cursor at (300, 200) over a control at (250, 150) becomes (50,
            // 50).
            Point p = this.PointToClient(new Point(Cursor.Position.X, Cursor.Position.Y));
            // The synthetic event carries the mouse buttons held at that moment, a click count of
            // 1 and a wheel delta of 0.
            base.RouteMouseDownToUpper(this, new MouseEventArgs(Control.MouseButtons, 1, p.X, p.Y, 0));
        }

        /// <summary>
        /// Public face of the edit-menu event. Subscribing here adds the handler to es by way of
        /// the private editMenuChangeRequest accessors.
        /// </summary>
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add
            {
                this.editMenuChangeRequest += value;
            }
            remove
            {
                this.editMenuChangeRequest -= value;
            }
        }

        /// <summary>
        /// Recurses depth-first through the control tree and subscribes gotFocus and lostFocus to
        /// every descendant, including labels and inner boxes. The handlers ignore senders of any
        /// other type.
        /// </summary>
        private void setFocusCallbacks(Control parent)
        {
            foreach (Control c in parent.Controls)
            {
                if (c.Controls != null)
                {
                    setFocusCallbacks(c);
                }
                // Subscribing happens after the recursion, so each child is hooked before its
                // parent; calling this twice on the same tree would subscribe the handlers twice.
                c.Enter += new EventHandler(gotFocus);
                c.Leave += new EventHandler(lostFocus);
            }
        }

        /// <summary>
        /// Handles Enter from any descendant. A request is raised only when the sender is one of
        /// the three top-labelled field types and its Name matches one of this panel's fields, so
        /// the inner "field" and "unfocusedLabel" controls raise nothing.
        /// </summary>
        private void gotFocus(object sender, EventArgs e)
        {
            if (sender is TopLabeledFocusReactiveComboBoxDescriptorField)
            {
                TopLabeledFocusReactiveComboBoxDescriptorField cboDescriptor = (TopLabeledFocusReactiveComboBoxDescriptorField)sender;
                // Matching is by Name string, such as "unit" or "compliance", rather than by
                // reference, so renaming a designer control without changing the string it is
                // compared with stops its menu updates.
                if ((unit.Name).Equals(cboDescriptor.Name))
                {
                    if (userAccountState == MenuStateList.UserAccountState.AdvancedOperator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, unit.Field);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, unit.Field);
                    }
                }
            }
            if (sender is TopLabeledFocusReactiveTextBoxNumericPolarityField)
            {
                TopLabeledFocusReactiveTextBoxNumericPolarityField txtSource = (TopLabeledFocusReactiveTextBoxNumericPolarityField)sender;
                if ((source.Name).Equals(txtSource.Name))
                {
                    if (userAccountState == MenuStateList.UserAccountState.AdvancedOperator)
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, source.Field);
                    }
                    else
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, source.Field);
                    }
                }
            }
            // For the five plain numeric fields the account-state branch is taken first, and then
            // the Name picks which field's Field goes with the chosen state.
            if (sender is TopLabeledFocusReactiveTextBoxNumericField)
            {
                TopLabeledFocusReactiveTextBoxNumericField txtNumericBox = (TopLabeledFocusReactiveTextBoxNumericField)sender;
                if (userAccountState == MenuStateList.UserAccountState.AdvancedOperator)
                {
                    if ((compliance.Name).Equals(txtNumericBox.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, compliance.Field);
                    }
                    if ((outputVComp.Name).Equals(txtNumericBox.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, outputVComp.Field);
                    }
                    if ((pulseBase.Name).Equals(txtNumericBox.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, pulseBase.Field);
                    }
                    if ((pulseDelay.Name).Equals(txtNumericBox.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, pulseDelay.Field);
                    }
                    if ((pulseWidth.Name).Equals(txtNumericBox.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, pulseWidth.Field);
                    }
                }
                else
                {
                    if ((compliance.Name).Equals(txtNumericBox.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, compliance.Field);
                    }

                    if ((outputVComp.Name).Equals(txtNumericBox.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, outputVComp.Field);
                    }

                    if ((pulseBase.Name).Equals(txtNumericBox.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, pulseBase.Field);
                    }

                    if ((pulseDelay.Name).Equals(txtNumericBox.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, pulseDelay.Field);
                    }

                    if ((pulseWidth.Name).Equals(txtNumericBox.Name))
                    {
                        changeMenu(stateList.MenuEditVariousBoxSelectState, pulseWidth.Field);
                    }
                }
            }
        }

        /// <summary>
        /// Mirrors gotFocus, but sends the init menu state whatever the account state, resetting
        /// the edit menu when one of the fields loses focus.
        /// </summary>
        private void lostFocus(object sender, EventArgs e)
        {
            if (sender is TopLabeledFocusReactiveComboBoxDescriptorField)
            {
                TopLabeledFocusReactiveComboBoxDescriptorField cboDescriptor = (TopLabeledFocusReactiveComboBoxDescriptorField)sender;
                if ((unit.Name).Equals(cboDescriptor.Name))
                {                   
                    changeMenu(stateList.MenuEditInitState, unit.Field);                                                         
                }
            }
            if (sender is TopLabeledFocusReactiveTextBoxNumericPolarityField)
            {
                TopLabeledFocusReactiveTextBoxNumericPolarityField txtSource = (TopLabeledFocusReactiveTextBoxNumericPolarityField)sender;
                if ((source.Name).Equals(txtSource.Name))
                {                    
                    changeMenu(stateList.MenuEditInitState, source.Field);                    
                }
            }
            if (sender is TopLabeledFocusReactiveTextBoxNumericField)
            {
                TopLabeledFocusReactiveTextBoxNumericField txtNumericBox = (TopLabeledFocusReactiveTextBoxNumericField)sender;
                if ((compliance.Name).Equals(txtNumericBox.Name))
                {                  
                    changeMenu(stateList.MenuEditInitState, compliance.Field);                   
                }

                if ((outputVComp.Name).Equals(txtNumericBox.Name))
                {                  
                    changeMenu(stateList.MenuEditInitState, outputVComp.Field);                    
                }

                if ((pulseBase.Name).Equals(txtNumericBox.Name))
                {
                    changeMenu(stateList.MenuEditInitState, pulseBase.Field);                    
                }

                if ((pulseDelay.Name).Equals(txtNumericBox.Name))
                {                  
                    changeMenu(stateList.MenuEditInitState, pulseDelay.Field);
                }

                if ((pulseWidth.Name).Equals(txtNumericBox.Name))
                {                  
                    changeMenu(stateList.MenuEditInitState, pulseWidth.Field);
                }
            }            
        }

        /// <summary>
        /// Runs when focus enters the control as a whole. It sends a select state for each field
        /// whose inner Field already reports focus, choosing the operator state for advanced
        /// operators.
        /// </summary>
        private void FocusReactiveExpandedBiasSetupUI_Enter(object sender, EventArgs e)
        {
            if (userAccountState == MenuStateList.UserAccountState.AdvancedOperator)
            {
                if (unit.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, unit.Field);
                }

                if (source.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, source.Field);
                }

                if (compliance.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, compliance.Field);
                }

                if (outputVComp.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, outputVComp.Field);
                }

                if (pulseBase.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, pulseBase.Field);
                }

                if (pulseDelay.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, pulseDelay.Field);
                }

                if (pulseWidth.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectOperatorState, pulseWidth.Field);
                }               
            }
            else
            {
                if (unit.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, unit.Field);
                }

                if (source.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, source.Field);
                }

                if (compliance.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, compliance.Field);
                }

                if (outputVComp.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, outputVComp.Field);
                }

                if (pulseBase.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, pulseBase.Field);
                }

                if (pulseDelay.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, pulseDelay.Field);
                }

                if (pulseWidth.Field.Focused)
                {
                    changeMenu(stateList.MenuEditVariousBoxSelectState, pulseWidth.Field);
                }
            }
        }

        /// <summary>
        /// Runs when focus leaves the whole control and sends the init state for each field whose
        /// inner Field still reports focus at that moment.
        /// </summary>
        private void FocusReactiveExpandedBiasSetupUI_Leave(object sender, EventArgs e)
        {
            if (unit.Field.Focused)
            {
                changeMenu(stateList.MenuEditInitState, unit.Field);
            }

            if (source.Field.Focused)
            {
                changeMenu(stateList.MenuEditInitState, source.Field);
            }

            if (compliance.Field.Focused)
            {
                changeMenu(stateList.MenuEditInitState, compliance.Field); 
            }

            if (outputVComp.Field.Focused)
            {
                changeMenu(stateList.MenuEditInitState, outputVComp.Field);
            }

            if (pulseBase.Field.Focused)
            {
                changeMenu(stateList.MenuEditInitState, pulseBase.Field);
            }

            if (pulseDelay.Field.Focused)
            {
                changeMenu(stateList.MenuEditInitState, pulseDelay.Field);
            }

            if (pulseWidth.Field.Focused)
            {
                changeMenu(stateList.MenuEditInitState, pulseWidth.Field);
            }
        }

        /// <summary>
        /// Single place where requests go out: it calls the es delegate directly with the state
        /// array and the target field. With no subscriber the request is silently dropped.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu)
        {
            if (es != null)
            {
                es(list, menu);
            }
        }
    }
}
