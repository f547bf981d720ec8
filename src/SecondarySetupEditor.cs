/*
 * Keeps one secondary sweep setting and its two views, a collapsed and an expanded field set, in
 * step with each other. The constructor gives every field coordinator a proxy taken from a single
 * SecondarySetupProxy and subscribes to the coordinators' change events. When a value is edited in
 * either view, the matching handler calls AssertValueChange on the proxies of the fields that
 * depend on it, in both views. It then raises PulseTimingChanged or NosChanged for outside
 * listeners. A polarity change runs the full Update instead. QueryCorrespondents maps a channel
 * data name to the fields that show that quantity, choosing them by the channel's output mode.
 */
using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DataModels;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// The setting passes through Typesafe.ThrowForNull before it reaches the base constructor, so
    /// that check runs before any field of this class is set.
    /// </summary>
    public class SecondarySetupEditor : SingleAutoRefHolder, IItemizing, IMessaging, INotchDataUser
    {
        /// <summary>
        /// Read only by QueryCorrespondents, which takes its Channel to compare data names and read
        /// the output mode.
        /// </summary>
        ISmuSecondarySweepSetting secondary;
        /// <summary>
        /// Created in the constructor and owned by this editor, which disposes it in Dispose; every
        /// field proxy in both views comes from it.
        /// </summary>
        SecondarySetupProxy proxy;

        ICollapsedSecondarySetupUI collapsedGui;
        IExpandedSecondarySetupUI expandedGui;

        /// <summary>
        /// Wires both views in one pass. Collapsed fields take proxy properties such as StartProxy,
        /// while expanded start, stop, step-count and step fields take values from the Create...
        /// methods. Both views' polarity controls share StartPolarityProxy and StopPolarityProxy.
        /// </summary>
        public SecondarySetupEditor(ISmuSecondarySweepSetting secondary, ICollapsedSecondarySetupUI collapsedGui,
            IExpandedSecondarySetupUI expandedGui) :
            base(Typesafe.ThrowForNull(secondary))
        {
            Typesafe.ThrowForNull(collapsedGui);
            Typesafe.ThrowForNull(expandedGui);

            this.secondary = secondary;
            this.proxy = new SecondarySetupProxy(secondary);

            this.collapsedGui = collapsedGui;
            this.collapsedGui.StartFieldCoordinator.Proxy = this.proxy.StartProxy;
            this.collapsedGui.StartFieldCoordinator.ValueChanged +=
                new EventHandler(UpdateDependentOnCollapsedStartField);
            this.collapsedGui.StopFieldCoordinator.Proxy = this.proxy.StopProxy;
            this.collapsedGui.StopFieldCoordinator.ValueChanged +=
                new EventHandler(UpdateDependentOnCollapsedStopField);
            this.collapsedGui.NoOfStepsFieldCoordinator.Proxy = this.proxy.NoOfStepsProxy;
            this.collapsedGui.NoOfStepsFieldCoordinator.ValueChanged +=
                new EventHandler(UpdateDependentOnCollapsedNoOfStepsField);
            // The step field gets a proxy but no ValueChanged handler, so a step edit does not
            // refresh the other fields from here.
            this.collapsedGui.StepFieldCoordinator.Proxy = this.proxy.StepProxy;
            // All four polarity controls, two per view, go to the same handler, which redoes the
            // whole Update instead of refreshing single fields.
            this.collapsedGui.StartPolarity.Proxy = this.proxy.StartPolarityProxy;
            this.collapsedGui.StartPolarity.PolarityChanged +=
                new EventHandler(UpdateDependentOnLimitationByPolarity);
            this.collapsedGui.StopPolarity.Proxy = this.proxy.StopPolarityProxy;
            this.collapsedGui.StopPolarity.PolarityChanged +=
                new EventHandler(UpdateDependentOnLimitationByPolarity);

            this.expandedGui = expandedGui;
            // These two flags are read once here and again on each Update; between those calls
            // they are not re-read.
            this.expandedGui.Pulsed = this.proxy.IsOutputModePulsed;
            this.expandedGui.OutputVCompOperable = this.proxy.OutputVCompOperable;
            this.expandedGui.StartFieldCoordinator.Proxy = this.proxy.CreateStartProxy();
            this.expandedGui.StartFieldCoordinator.ValueChanged +=
                new EventHandler(UpdateDependentOnExpandedStartField);
            this.expandedGui.StopFieldCoordinator.Proxy = this.proxy.CreateStopProxy();
            this.expandedGui.StopFieldCoordinator.ValueChanged +=
                new EventHandler(UpdateDependentOnExpandedStopField);
            this.expandedGui.NoOfStepsFieldCoordinator.Proxy = this.proxy.CreateNoOfStepsProxy();
            this.expandedGui.NoOfStepsFieldCoordinator.ValueChanged +=
                new EventHandler(UpdateDependentOnExpandedNoOfStepsField);
            this.expandedGui.StepFieldCoordinator.Proxy = this.proxy.CreateStepProxy();
            this.expandedGui.PulseBaseFieldCoordinator.Proxy = this.proxy.PulseBaseProxy;
            this.expandedGui.PulseBaseFieldCoordinator.ValueChanged +=
                new EventHandler(UpdateDependentOnExpandedPulseBaseField);
            this.expandedGui.PulseWidthFieldCoordinator.Proxy = this.proxy.PulseWidthProxy;
            this.expandedGui.PulseWidthFieldCoordinator.ValueChanged +=
                new EventHandler(UpdateDependentOnExpandedPulseWidthField);
            // Pulse delay has no dependent fields, so its handler only forwards the pulse timing
            // notification.
            this.expandedGui.PulseDelayFieldCoordinator.Proxy = this.proxy.PulseDelayProxy;
            this.expandedGui.PulseDelayFieldCoordinator.ValueChanged +=
                new EventHandler(NotifyPulseTimingChange);
            this.expandedGui.ComplianceFieldCoordinator.Proxy = this.proxy.ComplianceProxy;
            this.expandedGui.ComplianceFieldCoordinator.ValueChanged +=
                new EventHandler(UpdateDependentOnExpandedComplianceField);
            this.expandedGui.PwrCompFieldCoordinator.Proxy = this.proxy.PwrCompProxy;
            this.expandedGui.PwrCompFieldCoordinator.ValueChanged +=
                new EventHandler(UpdateDependentOnExpandedPwrCompField);
            // Output voltage compliance gets a proxy and nothing else; edits to it do not refresh
            // other fields or raise events.
            this.expandedGui.OutputVCompFieldCoordinator.Proxy = this.proxy.OutputVCompProxy;
            this.expandedGui.HoldTimeFieldCoordinator.Proxy = this.proxy.HoldTimeProxy;
            this.expandedGui.HoldTimeFieldCoordinator.ValueChanged +=
                new EventHandler(UpdateDependentOnExpandedHoldTimeField);
            this.expandedGui.StartPolarity.Proxy = this.proxy.StartPolarityProxy;
            this.expandedGui.StartPolarity.PolarityChanged +=
                new EventHandler(UpdateDependentOnLimitationByPolarity);
            this.expandedGui.StopPolarity.Proxy = this.proxy.StopPolarityProxy;
            this.expandedGui.StopPolarity.PolarityChanged +=
                new EventHandler(UpdateDependentOnLimitationByPolarity);

            // Empty handlers mean the private events are never null, so the change handlers invoke
            // them without a null check even when nobody has subscribed.
            this.pulseTimingChanged = (sender, args) => { };
            this.nosChanged = (sender, args) => { };
        }

        event EventHandler pulseTimingChanged;
        /// <summary>
        /// Raised after edits that can change pulse timing: start, stop, compliance and pulse width
        /// in either view that has them, plus pulse delay. Pulse base edits do not raise it.
        /// </summary>
        public event EventHandler PulseTimingChanged
        {
            add { pulseTimingChanged += value; }
            remove { pulseTimingChanged -= value; }
        }
        event EventHandler nosChanged;
        /// <summary>
        /// Raised only after a number-of-steps edit, from either view.
        /// </summary>
        public event EventHandler NosChanged
        {
            add { nosChanged += value; }
            remove { nosChanged -= value; }
        }

        /// <summary>
        /// Read straight from the proxy on each call, not cached.
        /// </summary>
        public bool Enabled
        {
            get { return this.proxy.Enabled; }
        }

        /// <summary>
        /// The base class is disposed first, and the owned proxy follows only on an explicit
        /// dispose. A finalizer path (disposing false) leaves the proxy alone.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            base.Dispose(disposing);

            if (disposing)
            {
                this.proxy.Dispose();
            }
        }

        /// <summary>
        /// Returns an empty array, not null, when there is no channel, the name matches neither
        /// side, or the mode is not one of the four handled modes. The voltage name is checked
        /// before the current name, so if both names are equal the voltage side wins. Example: a
        /// name equal to VName on a channel in Current mode gives the compliance and output voltage
        /// compliance fields.
        /// </summary>
        INumericTextFieldCoordinator[] INotchDataUser.QueryCorrespondents(IDescriptor data)
        {
            string dataName = Typesafe.ThrowForNull(data).Name;

            ISmuChannelSetting<ISmuSecondarySweepChannelSetting> channel;
            // The channel is wrapped in AutoRef for the whole block, and the early returns still
            // leave the using block, so its Dispose runs on every path.
            using (new AutoRef(channel = this.secondary.Channel))
            {
                if (channel.IsNull)
                {
                    return new INumericTextFieldCoordinator[] { };
                }
                else if (channel.VName == dataName)
                {
                    return GetVoltageSideFields(channel.OutputMode);
                }
                else if (channel.IName == dataName)
                {
                    return GetCurrentSideFields(channel.OutputMode);
                }
                else
                {
                    return new INumericTextFieldCoordinator[] { };
                }
            }
        }

        // Output mode が電流のとき真、それ以外のとき偽
        public bool IsOutputModeCurrent
        {
            get { return this.proxy.IsOutputModeCurrent; }
        }

        /// <summary>
        /// The proxy is refreshed first so the two flags and the field redraws that follow read
        /// current values. The flags are set before UpdateFields so each view redraws with the
        /// right pulsed and output-voltage-compliance state.
        /// </summary>
        public void Update()
        {
            this.proxy.Update();
            this.expandedGui.Pulsed = this.proxy.IsOutputModePulsed;
            this.expandedGui.OutputVCompOperable = this.proxy.OutputVCompOperable;
            this.collapsedGui.UpdateFields();
            this.expandedGui.UpdateFields();
        }

        /// <summary>
        /// Hands the same itemizer to the fifteen coordinators wired in the constructor: four
        /// collapsed and eleven expanded. A coordinator added to the constructor must also be added
        /// here, in SetMessenger and in SetKeypad.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            this.collapsedGui.StartFieldCoordinator.Itemizer = itemizer;
            this.collapsedGui.StopFieldCoordinator.Itemizer = itemizer;
            this.collapsedGui.NoOfStepsFieldCoordinator.Itemizer = itemizer;
            this.collapsedGui.StepFieldCoordinator.Itemizer = itemizer;
            this.expandedGui.StartFieldCoordinator.Itemizer = itemizer;
            this.expandedGui.StopFieldCoordinator.Itemizer = itemizer;
            this.expandedGui.NoOfStepsFieldCoordinator.Itemizer = itemizer;
            this.expandedGui.StepFieldCoordinator.Itemizer = itemizer;
            this.expandedGui.PulseBaseFieldCoordinator.Itemizer = itemizer;
            this.expandedGui.PulseWidthFieldCoordinator.Itemizer = itemizer;
            this.expandedGui.PulseDelayFieldCoordinator.Itemizer = itemizer;
            this.expandedGui.ComplianceFieldCoordinator.Itemizer = itemizer;
            this.expandedGui.PwrCompFieldCoordinator.Itemizer = itemizer;
            this.expandedGui.OutputVCompFieldCoordinator.Itemizer = itemizer;
            this.expandedGui.HoldTimeFieldCoordinator.Itemizer = itemizer;
        }

        /// <summary>
        /// Covers the same fifteen coordinators as SetItemizer, in the same order.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            this.collapsedGui.StartFieldCoordinator.Messenger = messenger;
            this.collapsedGui.StopFieldCoordinator.Messenger = messenger;
            this.collapsedGui.NoOfStepsFieldCoordinator.Messenger = messenger;
            this.collapsedGui.StepFieldCoordinator.Messenger = messenger;
            this.expandedGui.StartFieldCoordinator.Messenger = messenger;
            this.expandedGui.StopFieldCoordinator.Messenger = messenger;
            this.expandedGui.NoOfStepsFieldCoordinator.Messenger = messenger;
            this.expandedGui.StepFieldCoordinator.Messenger = messenger;
            this.expandedGui.PulseBaseFieldCoordinator.Messenger = messenger;
            this.expandedGui.PulseWidthFieldCoordinator.Messenger = messenger;
            this.expandedGui.PulseDelayFieldCoordinator.Messenger = messenger;
            this.expandedGui.ComplianceFieldCoordinator.Messenger = messenger;
            this.expandedGui.PwrCompFieldCoordinator.Messenger = messenger;
            this.expandedGui.OutputVCompFieldCoordinator.Messenger = messenger;
            this.expandedGui.HoldTimeFieldCoordinator.Messenger = messenger;
        }

        /// <summary>
        /// Same coordinator list again; each receives the same keypad instance.
        /// </summary>
        public void SetKeypad(NumericKeyPad keypad)
        {
            this.collapsedGui.StartFieldCoordinator.SetKeypad(keypad);
            this.collapsedGui.StopFieldCoordinator.SetKeypad(keypad);
            this.collapsedGui.NoOfStepsFieldCoordinator.SetKeypad(keypad);
            this.collapsedGui.StepFieldCoordinator.SetKeypad(keypad);
            this.expandedGui.StartFieldCoordinator.SetKeypad(keypad);
            this.expandedGui.StopFieldCoordinator.SetKeypad(keypad);
            this.expandedGui.NoOfStepsFieldCoordinator.SetKeypad(keypad);
            this.expandedGui.StepFieldCoordinator.SetKeypad(keypad);
            this.expandedGui.PulseBaseFieldCoordinator.SetKeypad(keypad);
            this.expandedGui.PulseWidthFieldCoordinator.SetKeypad(keypad);
            this.expandedGui.PulseDelayFieldCoordinator.SetKeypad(keypad);
            this.expandedGui.ComplianceFieldCoordinator.SetKeypad(keypad);
            this.expandedGui.PwrCompFieldCoordinator.SetKeypad(keypad);
            this.expandedGui.OutputVCompFieldCoordinator.SetKeypad(keypad);
            this.expandedGui.HoldTimeFieldCoordinator.SetKeypad(keypad);
        }

        /// <summary>
        /// For a voltage-named quantity, voltage modes make it the forced value and current modes
        /// make it the compliance. Both cases add the output voltage compliance field.
        /// </summary>
        INumericTextFieldCoordinator[] GetVoltageSideFields(SmuOutputMode mode)
        {
            switch (mode)
            {
                case SmuOutputMode.Voltage:
                case SmuOutputMode.PulsedVoltage:
                    return GetForceSideAndOvcFields();
                case SmuOutputMode.Current:
                case SmuOutputMode.PulsedCurrent:
                    return GetComplianceSideAndOvcFields();
                default:
                    return new INumericTextFieldCoordinator[] { };
            }
        }

        /// <summary>
        /// Mirror of GetVoltageSideFields for the current quantity. The output voltage compliance
        /// field is not added here in either mode.
        /// </summary>
        INumericTextFieldCoordinator[] GetCurrentSideFields(SmuOutputMode mode)
        {
            switch (mode)
            {
                case SmuOutputMode.Current:
                case SmuOutputMode.PulsedCurrent:
                    return GetForceSideFields();
                case SmuOutputMode.Voltage:
                case SmuOutputMode.PulsedVoltage:
                    return GetComplianceSideFields();
                default:
                    return new INumericTextFieldCoordinator[] { };
            }
        }

        /// <summary>
        /// Start and stop from both views. A new array is built on each call, so a caller may keep
        /// or change it freely.
        /// </summary>
        INumericTextFieldCoordinator[] GetForceSideFields()
        {
            return new INumericTextFieldCoordinator[]
                   {
                           this.collapsedGui.StartFieldCoordinator,
                           this.collapsedGui.StopFieldCoordinator,
                           this.expandedGui.StartFieldCoordinator,
                           this.expandedGui.StopFieldCoordinator
                   };
        }

        /// <summary>
        /// Same four fields as GetForceSideFields plus the expanded output voltage compliance
        /// field.
        /// </summary>
        INumericTextFieldCoordinator[] GetForceSideAndOvcFields()
        {
            return new INumericTextFieldCoordinator[]
                   {
                           this.collapsedGui.StartFieldCoordinator,
                           this.collapsedGui.StopFieldCoordinator,
                           this.expandedGui.StartFieldCoordinator,
                           this.expandedGui.StopFieldCoordinator,
                           this.expandedGui.OutputVCompFieldCoordinator
                   };
        }

        /// <summary>
        /// Compliance exists only in the expanded view, so no collapsed field is returned.
        /// </summary>
        INumericTextFieldCoordinator[] GetComplianceSideFields()
        {
            return new INumericTextFieldCoordinator[]
                   {
                           this.expandedGui.ComplianceFieldCoordinator
                   };
        }

        INumericTextFieldCoordinator[] GetComplianceSideAndOvcFields()
        {
            return new INumericTextFieldCoordinator[]
                   {
                           this.expandedGui.ComplianceFieldCoordinator,
                           this.expandedGui.OutputVCompFieldCoordinator
                   };
        }

        /// <summary>
        /// The collapsed start field is not re-asserted, since it is the source. Expanded start is
        /// refreshed so the other view mirrors it. Step, compliance and the pulse fields are
        /// refreshed because they depend on the start value. The timing event is raised after all
        /// fields are refreshed.
        /// </summary>
        void UpdateDependentOnCollapsedStartField(object sender, EventArgs args)
        {
            this.collapsedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StartFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StopFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.ComplianceFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.PulseBaseFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.PulseWidthFieldCoordinator.Proxy.AssertValueChange();
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Unlike the start handler, this one refreshes expanded stop but not expanded start.
        /// </summary>
        void UpdateDependentOnCollapsedStopField(object sender, EventArgs args)
        {
            this.collapsedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StopFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.ComplianceFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.PulseBaseFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.PulseWidthFieldCoordinator.Proxy.AssertValueChange();
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// A step-count change refreshes only the step size and the other view's step count, and
        /// signals NosChanged instead of a timing change.
        /// </summary>
        void UpdateDependentOnCollapsedNoOfStepsField(object sender, EventArgs args)
        {
            this.collapsedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.NoOfStepsFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.nosChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Refreshes the collapsed copy of start and, in the expanded view, stop as well, which the
        /// collapsed start handler does not do.
        /// </summary>
        void UpdateDependentOnExpandedStartField(object sender, EventArgs args)
        {
            this.collapsedGui.StartFieldCoordinator.Proxy.AssertValueChange();
            this.collapsedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StopFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.ComplianceFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.PulseBaseFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.PulseWidthFieldCoordinator.Proxy.AssertValueChange();
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Mirror of the expanded start handler, refreshing expanded start in place of expanded
        /// stop.
        /// </summary>
        void UpdateDependentOnExpandedStopField(object sender, EventArgs args)
        {
            this.collapsedGui.StopFieldCoordinator.Proxy.AssertValueChange();
            this.collapsedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StartFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.ComplianceFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.PulseBaseFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.PulseWidthFieldCoordinator.Proxy.AssertValueChange();
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        void UpdateDependentOnExpandedNoOfStepsField(object sender, EventArgs args)
        {
            this.collapsedGui.NoOfStepsFieldCoordinator.Proxy.AssertValueChange();
            this.collapsedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.nosChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Pulse base refreshes sweep endpoints, step and compliance in both views but raises no
        /// event, although start and stop edits do.
        /// </summary>
        void UpdateDependentOnExpandedPulseBaseField(object sender, EventArgs args)
        {
            this.collapsedGui.StartFieldCoordinator.Proxy.AssertValueChange();
            this.collapsedGui.StopFieldCoordinator.Proxy.AssertValueChange();
            this.collapsedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StartFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StopFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.ComplianceFieldCoordinator.Proxy.AssertValueChange();
        }

        /// <summary>
        /// Compliance edits refresh every sweep field and both pulse fields, then raise the timing
        /// event.
        /// </summary>
        void UpdateDependentOnExpandedComplianceField(object sender, EventArgs args)
        {
            this.collapsedGui.StartFieldCoordinator.Proxy.AssertValueChange();
            this.collapsedGui.StopFieldCoordinator.Proxy.AssertValueChange();
            this.collapsedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StartFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StopFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.StepFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.PulseBaseFieldCoordinator.Proxy.AssertValueChange();
            this.expandedGui.PulseWidthFieldCoordinator.Proxy.AssertValueChange();
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// Power compliance only affects the compliance field, so it alone is refreshed and no
        /// event is raised.
        /// </summary>
        void UpdateDependentOnExpandedPwrCompField(object sender, EventArgs args)
        {
            this.expandedGui.ComplianceFieldCoordinator.Proxy.AssertValueChange();
        }

        /// <summary>
        /// Pulse width refreshes pulse delay before the timing event is raised, so listeners see
        /// the refreshed delay.
        /// </summary>
        void UpdateDependentOnExpandedPulseWidthField(object sender, EventArgs args)
        {
            this.expandedGui.PulseDelayFieldCoordinator.Proxy.AssertValueChange();
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        void NotifyPulseTimingChange(object sender, EventArgs args)
        {
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        void UpdateDependentOnExpandedHoldTimeField(object sender, EventArgs args)
        {
            // 掃引に影響していないので、特別な処置は必要ありません。
        }

        /// <summary>
        /// Sender and args are ignored. Both polarity controls of both views land here and trigger
        /// the same full refresh, including the pulsed and output-voltage-compliance flags.
        /// </summary>
        void UpdateDependentOnLimitationByPolarity(object sender, EventArgs args)
        {
            Update();
        }
    }
}
