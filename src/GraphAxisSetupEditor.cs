/*
 * Keeps one graph axis's scale, polarity and direction in step between an AxisSetting and an axis
 * setup UI, and exposes the axis's data name through a descriptor proxy. The constructor copies
 * the setting's values into the UI and subscribes to the UI's change events. Each UI change
 * handler first calls UndoScaling, then moves the setting to its next value, writes it back to the
 * UI and raises the matching public event. SetUp swaps in another setting and proxy but keeps the
 * same UI subscriptions, and Dispose removes those subscriptions.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest {

    public class GraphAxisSetupEditor : IDisposable {

        private AxisSetting setting;

        private IGraphAxisSetupProxy proxy;

        private IAxisSetupUI gui;

        /// <summary>
        /// Each of the three UI change handlers calls this before it alters the setting, so it must
        /// be assigned before the user changes scale, polarity or direction.
        /// </summary>
        public Action UndoScaling { get; set; }

        /// <summary>
        /// The public events forward to private backing delegates that the constructor seeds with
        /// Fallback, so they can be raised without a null check.
        /// </summary>
        public event EventHandler DataChanged {
            add { onDataChanged += value; }
            remove { onDataChanged -= value; }
        }

        private event EventHandler onDataChanged;

        public event EventHandler ScaleChanged {
            add { onScaleChanged += value; }
            remove { onScaleChanged -= value; }
        }

        private event EventHandler onScaleChanged;

        public event EventHandler PolarityChanged {
            add { onPolarityChanged += value; }
            remove { onPolarityChanged -= value; }
        }

        private event EventHandler onPolarityChanged;

        public event EventHandler DirectionChanged {
            add { onDirectionChanged += value; }
            remove { onDirectionChanged -= value; }
        }

        private event EventHandler onDirectionChanged;

        /// <summary>
        /// All three arguments are required, and a null throws ArgumentNullException before the UI
        /// is touched. The data-name coordinator is pointed at the proxy's data-name proxy, so the
        /// UI field reads and writes that value.
        /// </summary>
        public GraphAxisSetupEditor(AxisSetting setting, IGraphAxisSetupProxy proxy, IAxisSetupUI gui) {
            if(setting == null || proxy == null || gui == null)
                throw new ArgumentNullException();
            this.setting = setting;
            this.proxy = proxy;
            this.gui = gui;
            this.gui.DataNameFieldCoordinator.Proxy = proxy.DataNameProxy;
            this.gui.DataNameFieldCoordinator.ValueChanged += DataNameFieldCoordinator_ValueChanged;
            this.gui.Scale = this.setting.Scale;
            this.gui.Polarity = this.setting.Polarity;
            this.gui.Direction = this.setting.Direction;
            this.gui.ScaleChange += gui_ScaleChange;
            this.gui.PolarityChange += gui_PolarityChange;
            this.gui.DirectionChange += gui_DirectionChange;
            // Seeding each event with the no-op Fallback keeps it non-null even after every
            // outside subscriber has removed itself, so the handlers below invoke it directly.
            onDataChanged = Fallback;
            onScaleChanged = Fallback;
            onPolarityChanged = Fallback;
            onDirectionChanged = Fallback;
        }

        /// <summary>
        /// Detaches only the UI events wired in the constructor. Subscribers to this editor's own
        /// events are left attached.
        /// </summary>
        public void Dispose() {
            this.gui.DataNameFieldCoordinator.ValueChanged -= DataNameFieldCoordinator_ValueChanged;
            this.gui.ScaleChange -= gui_ScaleChange;
            this.gui.PolarityChange -= gui_PolarityChange;
            this.gui.DirectionChange -= gui_DirectionChange;
        }

        public IDescriptor DataName {
            get { return proxy.DataNameProxy.GetValue(); }
        }

        /// <summary>
        /// Rebinds to another setting and proxy and refreshes the UI from them. The UI event
        /// subscriptions made in the constructor stay in place, so later UI changes act on the new
        /// setting.
        /// </summary>
        public void SetUp(AxisSetting setting, IGraphAxisSetupProxy proxy) {
            if(setting == null || proxy == null)
                throw new ArgumentNullException();
            this.setting = setting;
            this.proxy = proxy;
            gui.Scale = setting.Scale;
            gui.Polarity = setting.Polarity;
            gui.Direction = setting.Direction;
            gui.DataNameFieldCoordinator.Proxy = proxy.DataNameProxy;
            return;
        }

        /// <summary>
        /// The coordinator's proxy must implement IDescriptorProxyManip, or the cast throws
        /// InvalidCastException. Signalling a change in both the candidate list and the current
        /// value makes the data-name field refresh.
        /// </summary>
        public void Update() {
            var uiProxy = (IDescriptorProxyManip)gui.DataNameFieldCoordinator.Proxy;
            uiProxy.AssertCandidatesChange();
            uiProxy.AssertValueChange();
            return;
        }

        private void DataNameFieldCoordinator_ValueChanged(object sender, EventArgs args) {
            onDataChanged(this, EventArgs.Empty);
        }

        private void gui_ScaleChange(object sender, EventArgs args) {
            UndoScaling();
            // The next scale is chosen from the value shown in the UI, not from the setting:
            // Linear becomes Log and Log becomes Linear. Any other scale leaves the setting
            // unchanged.
            switch(gui.Scale) {
            case AxisScale.Linear:
                setting.Scale = AxisScale.Log;
                break;
            case AxisScale.Log:
                setting.Scale = AxisScale.Linear;
                break;
            }
            gui.Scale = setting.Scale;
            // After a scale change, polarity is also written back to the UI from the setting.
            gui.Polarity = setting.Polarity;
            onScaleChanged(this, EventArgs.Empty);
            return;
        }

        private void gui_PolarityChange(object sender, EventArgs args) {
            UndoScaling();
            // Cycles Plus to Minus to PlusMinus and back to Plus, starting from the UI's current
            // value. An unlisted value leaves the setting unchanged.
            switch(gui.Polarity) {
            case AxisPolarity.Plus:
                setting.Polarity = AxisPolarity.Minus;
                break;
            case AxisPolarity.Minus:
                setting.Polarity = AxisPolarity.PlusMinus;
                break;
            case AxisPolarity.PlusMinus:
                setting.Polarity = AxisPolarity.Plus;
                break;
            }
            gui.Polarity = setting.Polarity;
            onPolarityChanged(this, EventArgs.Empty);
            return;
        }

        private void gui_DirectionChange(object sender, EventArgs args) {
            UndoScaling();
            // Toggles between Forward and Reverse, starting from the value the UI currently shows.
            switch(gui.Direction) {
            case AxisDirection.Forward:
                setting.Direction = AxisDirection.Reverse;
                break;
            case AxisDirection.Reverse:
                setting.Direction = AxisDirection.Forward;
                break;
            }
            gui.Direction = setting.Direction;
            onDirectionChanged(this, EventArgs.Empty);
            return;
        }

        private static void Fallback(object sender, EventArgs args) {
            return;
        }
    }
}
