/*
 * Links one SMU bias setting to a collapsed and an expanded bias GUI through a presentation proxy.
 * BiasSetupProxy keeps the list of units the setting enumerates, the selected unit and one channel
 * proxy that it re-points at the selected unit's channel. Both GUIs' unit fields share the same
 * unit proxy, so a unit chosen in either view is the same value. A unit change refreshes the
 * channel editor, and a polarity change runs the full Update. QueryCorrespondents maps a notch
 * descriptor name to the channel editor's voltage-side or current-side fields, chosen by the
 * channel's output mode.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
    using System;

	using Agilent.B1500.InterOpModels;
	using Agilent.B1500.DataModels;
	using Agilent.B1500.GuiModels;
	using Agilent.B1500.GuiModels.Composition;
	using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

	/// <summary>
	/// Owns the proxy and the channel editor it creates, and disposes the proxy; the two GUI
	/// objects are only referenced.
	/// </summary>
	public class BiasSetupEditor : SingleAutoRefHolder, IItemizing, IMessaging, INotchDataUser {
		// client API
		public event EventHandler PulseTimingChanged {
			// Handlers are stored on the channel editor, so they receive that editor's
			// PulseTimingChanged events directly, with its sender.
			add {
                channelEditor.PulseTimingChanged += value;
            }
			remove {
                channelEditor.PulseTimingChanged -= value;
            }
		}

		// holding model
		private ISmuBiasSetting bias;

		// presentation model
		private BiasSetupProxy proxy;

		// GUI model
		private ICollapsedBiasSetupUI collapsedGui;
		private IExpandedBiasSetupUI expandedGui;

		// Editor dependencies
		private BiasChannelSetupEditor channelEditor;

		// client API: construction
		public BiasSetupEditor(ISmuBiasSetting bias, ICollapsedBiasSetupUI collapsedGui, IExpandedBiasSetupUI expandedGui) : base(Typesafe.ThrowForNull(bias)) {
			// argument check
			Typesafe.ThrowForNull(collapsedGui);
			// The bias argument was already null-checked in the base constructor call, before this
			// body runs.
			Typesafe.ThrowForNull(expandedGui);

			// setup dependency
			this.bias = bias;
			// The proxy must exist before the GUI wiring below, because both unit fields and the
			// channel editor bind to its sub-proxies.
			proxy	  = new BiasSetupProxy(bias);

			this.collapsedGui = collapsedGui;
			// A unit change only needs the channel editor refreshed: the proxy's unit setter has
			// already re-pointed the channel proxy at the new unit's channel.
			this.collapsedGui.UnitFieldCoordinator.ValueChanged += this.UpdateChannelField;
			this.collapsedGui.UnitFieldCoordinator.Proxy = proxy.UnitProxy;

			this.expandedGui = expandedGui;
			this.expandedGui.UnitFieldCoordinator.ValueChanged += this.UpdateChannelField;
			this.expandedGui.UnitFieldCoordinator.Proxy = proxy.UnitProxy;

			// The channel editor keeps this one ChannelProxy instance for its lifetime;
			// BiasSetupProxy updates that instance in place instead of replacing it.
			channelEditor = new BiasChannelSetupEditor(proxy.ChannelProxy, collapsedGui, expandedGui);
			// Polarity changes re-run the whole Update, refreshing the proxy, the unit fields and
			// the channel editor in that order.
			channelEditor.PolarityChanged += this.UpdateChannelLimitationByPolarity;
		}

		// resource management
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);

			// Disposing the proxy also disposes its channel proxy.
			if(disposing) {
				proxy.Dispose();
			}
		}

		// client API
		INumericTextFieldCoordinator[] INotchDataUser.QueryCorrespondents(IDescriptor data) {
			// argument check
			string queryName = Typesafe.ThrowForNull(data).Name;

			// empty list
			if(bias.Count == 0) {
				// With no units there is no channel to match against, so no fields correspond.
				return new INumericTextFieldCoordinator[0];
			}

			// check existence of bias setting for the current channel
			ISmuChannelSetting<ISmuBiasChannelSetting> channel;
			// The channel is looked up by the currently selected unit and held in an AutoRef scope
			// for the rest of the block, including the early returns.
			using(new AutoRef(channel = bias[proxy.ChannelProxy.Unit])) {
				if(channel.IsNull) {
					return new INumericTextFieldCoordinator[0];
				}

				// A name matching the channel's voltage parameter selects voltage-side fields; for
				// example, in Voltage mode these are the force and OVC fields.
				if(channel.VName == queryName) {
                    return this.GetVoltageSideFields(channel.OutputMode);
				} else {
					// Names that match neither the voltage nor the current parameter yield an
					// empty array.
					if(channel.IName == queryName) {
                        return this.GetCurrentSideFields(channel.OutputMode);
					} else {
						return new INumericTextFieldCoordinator[0];
					}
				}
			}
		}

		// client API
		public bool Enabled {
			get {
				// True only while the setting enumerated at least one unit at the last proxy
				// refresh.
				return proxy.Enabled;
			}
		}
		/// <summary>
		/// Order matters: the proxy must first refresh its unit list and channel proxy from the
		/// setting before the GUI fields read from it.
		/// </summary>
		public void Update() {
			// update proxy
			proxy.Update();

			// update UI
			this.UpdateFields();
			channelEditor.Update();
		}

		// support for input automation (itemizing)
		public void SetItemizer(IItemizer itemizer) {
			// unit only
			collapsedGui.UnitFieldCoordinator.Itemizer = itemizer;
			expandedGui.UnitFieldCoordinator.Itemizer = itemizer;

			// channel
			channelEditor.SetItemizer(itemizer);
		}

		// support for input automation (messaging)
		public void SetMessenger(IMessenger messenger) {
			// unit only
			collapsedGui.UnitFieldCoordinator.Messenger = messenger;
			expandedGui.UnitFieldCoordinator.Messenger = messenger;

			// channel
			channelEditor.SetMessenger(messenger);
		}

		// support for input automation (keypad)
		public void SetKeypad(NumericKeyPad keypad) {
			channelEditor.SetKeypad(keypad);
		}

		// internal implementation: support INotchDataUser
		private INumericTextFieldCoordinator[] GetVoltageSideFields(SmuOutputMode mode) {
			// In voltage modes voltage is the forced quantity; in current modes voltage is the
			// compliance. Both cases also include the OVC fields.
			switch(mode) {
				case SmuOutputMode.Voltage:
				case SmuOutputMode.PulsedVoltage:
                    return channelEditor.GetForceSideAndOvcFields();
				case SmuOutputMode.Current:
				case SmuOutputMode.PulsedCurrent:
                    return channelEditor.GetComplianceSideAndOvcFields();
				default:
					return new INumericTextFieldCoordinator[0];
			}
		}

        /// <summary>
        /// Mirror of GetVoltageSideFields for current: forced in current modes, compliance in
        /// voltage modes, with no OVC fields.
        /// </summary>
        private INumericTextFieldCoordinator[] GetCurrentSideFields(SmuOutputMode mode) {
			switch(mode) {
				case SmuOutputMode.Current:
				case SmuOutputMode.PulsedCurrent:
                    return channelEditor.GetForceSideFields();
				case SmuOutputMode.Voltage:
				case SmuOutputMode.PulsedVoltage:
                    return channelEditor.GetComplianceSideFields();
                default:
                    return new INumericTextFieldCoordinator[0];
			}
		}

		// event handler
		private void UpdateFields() {
			((IDescriptorProxyManip)collapsedGui.UnitFieldCoordinator.Proxy).AssertValueChange();
			((IDescriptorProxyManip)expandedGui.UnitFieldCoordinator.Proxy).AssertValueChange();
		}
		private void UpdateChannelField(object sender, EventArgs args) {
			channelEditor.Update();
		}
		private void UpdateChannelLimitationByPolarity(object sender, EventArgs args) {
			this.Update();
		}
	}


	/// <summary>
	/// Keeps the selected unit valid against the setting: it falls back to the first unit, or to a
	/// default Descriptor when none exist.
	/// </summary>
	public class BiasSetupProxy : ParamProxy {
		private ISmuBiasSetting setting;

		/// <summary>
		/// Snapshot of the setting's units, refreshed only by Update and offered as the unit
		/// field's choices.
		/// </summary>
		private IDescriptorSet unitsCache;
		private IDescriptor channelUnit;

		private IDescriptorProxy unitProxy;
		private BiasChannelSetupProxy channelProxy;

		// client API: construction
		public BiasSetupProxy(ISmuBiasSetting setting) : base(new object[] {setting}) {
			this.setting = setting;

			unitsCache = this.setting.EnumerateUnits();
			// With no units, a default-constructed Descriptor stands as the selection so the field
			// is never null.
			channelUnit = unitsCache.Count > 0 ? unitsCache[0] : new Descriptor();

			// The unit proxy is created lazily on first access to UnitProxy.
			unitProxy = null;

			// Without units, the channel proxy is built unbound and stays that way until Update
			// finds a unit.
			channelProxy = unitsCache.Count > 0 ? new BiasChannelSetupProxy(this.setting[channelUnit]) : new BiasChannelSetupProxy();
		}

		// resource management
		protected override void Dispose(bool disposing) {
			base.Dispose(disposing);

			if(disposing) {
				channelProxy.Dispose();
			}
		}

		// client API
		public IDescriptorProxy UnitProxy {
			get {
				if(unitProxy != null) {
					return unitProxy;
				}

				// Created once and cached, so every caller, including both GUIs, shares this
				// instance. The set, get and enumerate delegates route back into this class; the
				// two middle delegates are left null.
				return unitProxy = new DescriptorProxy(
					new DescriptorProxy.SetValueMethod(this.SetUnitValue),
					new DescriptorProxy.GetValueMethod(this.GetUnitValue),
					null,
					null,
					new DescriptorProxy.EnumeratingMethod(this.GetUnitValues));
			}
		}
		public BiasChannelSetupProxy ChannelProxy {
			get {
				return channelProxy;
			}
		}

		// client API
		public IDescriptor Unit {
			get {
				return channelUnit;
			}
		}
		public bool Enabled {
			get {
				return unitsCache.Count > 0;
			}
		}
		public void Update() {
			// update unit selection
			unitsCache = setting.EnumerateUnits();
			// Keeps the current selection if it is still present, else takes the first unit, else
			// a default Descriptor. Example: selection B, new units [A, C] gives A.
			channelUnit = unitsCache.Contains(channelUnit) ? channelUnit : unitsCache.Count > 0 ? unitsCache[0] : new Descriptor();

			// update channel proxy
			if(unitsCache.Count > 0) {
				channelProxy.Update(setting[channelUnit]);
			} else {
				// No units remain, so the channel proxy is detached from any channel.
				channelProxy.UpdateNullify();
			}
		}

		// support unit proxy
		private void SetUnitValue(IDescriptor value) {
			// Checks against a fresh enumeration, not the cache. A value the setting no longer has
			// is ignored without error, and the selection stays unchanged.
			if(setting.EnumerateUnits().Contains(value)) {
				channelUnit = value;
				channelProxy.Update(setting[channelUnit]);
			}
		}
		private IDescriptor GetUnitValue() {
			return channelUnit;
		}
		private IDescriptorSet GetUnitValues() {
			// May be stale relative to the setting until the next Update.
			return unitsCache;
		}
	}
}
