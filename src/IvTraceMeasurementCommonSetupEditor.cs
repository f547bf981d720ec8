/*
 * Binds the three timing fields of a tracer measurement UI (period, measurement time and delay) to
 * numeric proxies built over one shared SMU common setting, and keeps those fields in step. The
 * constructor attaches the proxies and subscribes to the ValueChanged events of the period and
 * measurement-time fields, and Dispose detaches them. A period change calls AssertValueChange on
 * the other two proxies and then raises PeriodChanged. A measurement-time change does the same for
 * the period and delay proxies. Update copies the Pulsed flag to the UI, and the Set methods hand
 * one itemizer, messenger or keypad to all three fields.
 */
using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class IvTraceMeasurementCommonSetupEditor : SingleAutoRefHolder, IItemizing, IMessaging
    {
        /// <exclude />
        private ISmuCommonSetting abs;
        /// <exclude />
        private IvTraceMeasurementCommonSetupProxy proxy;
        /// <exclude />
        private IIvTraceMeasurementCommonSetupUI gui;
        /// <exclude />
        private EventHandler periodChanged;

        /// <exclude />
        public IvTraceMeasurementCommonSetupEditor(ISmuCommonSetting abs, IIvTraceMeasurementCommonSetupUI gui, bool bMeasTimeFactor) : base(abs)
        {
            // Both arguments are required, and a null for either throws before any UI wiring
            // happens, so no handler is left subscribed.
            if (abs == null || gui == null)
            {
                throw new System.ArgumentNullException();
            }

            this.abs = abs;

            proxy = new IvTraceMeasurementCommonSetupProxy(this.abs);

            this.gui = gui;
            // The UI's Pulsed flag is copied here and again in Update, but the proxy picks pulse
            // or step values from the setting's own flag on each call.
            this.gui.Pulsed = this.abs.Pulsed;

            this.gui.PeriodTimeFieldCoordinator.Proxy = proxy.PeriodTimeProxy;
            ((ITextFieldCoordinator)this.gui.PeriodTimeFieldCoordinator).ValueChanged += PeriodTimeFieldCoordinator_ValueChanged;

            // bMeasTimeFactor picks which of two proxies drives the measurement-time field: both
            // read and write the same aperture time, but the factor one reports PhysicalUnit.None
            // instead of Time, and MeasLabelFactor tells the UI which case it shows.
            if(bMeasTimeFactor == true)
            {
                this.gui.MeasurementTimeFieldCoordinator.Proxy = proxy.MeasurementTimeProxyFactor;
            }
            else
            {
                this.gui.MeasurementTimeFieldCoordinator.Proxy = proxy.MeasurementTimeProxy;
            }
            this.gui.MeasLabelFactor = bMeasTimeFactor;
            ((ITextFieldCoordinator)this.gui.MeasurementTimeFieldCoordinator).ValueChanged += MeasurementTimeFieldCoordinator_ValueChanged;

            // The delay field gets a proxy but no ValueChanged handler, so editing it does not
            // re-assert the other two fields.
            this.gui.MeasurementDelayFieldCoordinator.Proxy = proxy.MeasurementDelayProxy;

            // Starting from an empty delegate lets PeriodTimeFieldCoordinator_ValueChanged invoke
            // periodChanged without a null check, even when nobody has subscribed.
            periodChanged =
                delegate(object sender, EventArgs args)
                {
                };
        }

        /// <exclude />
        protected override void Dispose(bool disposing)
        {
            // Detaches the handlers and proxies that the constructor attached, then disposes the
            // proxy object that created the numeric proxies.
            if (disposing)
            {
                gui.PeriodTimeFieldCoordinator.Proxy = null;
                ((ITextFieldCoordinator)gui.PeriodTimeFieldCoordinator).ValueChanged -= PeriodTimeFieldCoordinator_ValueChanged;

                ((ITextFieldCoordinator)gui.MeasurementTimeFieldCoordinator).ValueChanged -= MeasurementTimeFieldCoordinator_ValueChanged;

                gui.MeasurementDelayFieldCoordinator.Proxy = null;

                proxy.Dispose();
            }
        }

        /// <exclude />
        public event EventHandler PeriodChanged
        {
            add
            {
                periodChanged += value;
            }
            remove
            {
                periodChanged -= value;
            }
        }

        /// <exclude />
        public void Update()
        {
            // Pulsed is copied first so the UI mode matches the setting before the three proxies
            // assert a value change.
            gui.Pulsed = abs.Pulsed;

            ((INumericProxyManip)gui.PeriodTimeFieldCoordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)gui.MeasurementTimeFieldCoordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)gui.MeasurementDelayFieldCoordinator.Proxy).AssertValueChange();
        }

        /// <exclude />
        public void SetItemizer(IItemizer itemizer)
        {
            ((ITextFieldCoordinator)gui.PeriodTimeFieldCoordinator).Itemizer = itemizer;
            ((ITextFieldCoordinator)gui.MeasurementTimeFieldCoordinator).Itemizer = itemizer;
            ((ITextFieldCoordinator)gui.MeasurementDelayFieldCoordinator).Itemizer = itemizer;
        }

        /// <exclude />
        public void SetMessenger(IMessenger messenger)
        {
            ((ITextFieldCoordinator)gui.PeriodTimeFieldCoordinator).Messenger = messenger;
            ((ITextFieldCoordinator)gui.MeasurementTimeFieldCoordinator).Messenger = messenger;
            ((ITextFieldCoordinator)gui.MeasurementDelayFieldCoordinator).Messenger = messenger;
        }

        /// <exclude />
        public void SetKeypad(NumericKeyPad keypad)
        {
            ((IKeypadCoordinator)gui.PeriodTimeFieldCoordinator).SetKeypad(keypad);
            ((IKeypadCoordinator)gui.MeasurementTimeFieldCoordinator).SetKeypad(keypad);
            ((IKeypadCoordinator)gui.MeasurementDelayFieldCoordinator).SetKeypad(keypad);
        }

        /// <exclude />
        private void PeriodTimeFieldCoordinator_ValueChanged(object sender, EventArgs args)
        {
            ((INumericProxyManip)gui.MeasurementTimeFieldCoordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)gui.MeasurementDelayFieldCoordinator.Proxy).AssertValueChange();
            // Raised only after the other two proxies have been asserted.
            periodChanged(this, EventArgs.Empty);
        }

        /// <exclude />
        private void MeasurementTimeFieldCoordinator_ValueChanged(object sender, EventArgs args)
        {
            ((INumericProxyManip)gui.PeriodTimeFieldCoordinator.Proxy).AssertValueChange();
            ((INumericProxyManip)gui.MeasurementDelayFieldCoordinator.Proxy).AssertValueChange();
        }
    }
}
