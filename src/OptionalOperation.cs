/*
 * Builds and manages a Windows Forms menu of optional tracer operations under a supplied root
 * item. The menu holds an oscilloscope-view toggle and an "Arithmetic Operation" submenu of six
 * toggles. It also holds a "Classic Test Conversion" submenu with a fixed-range toggle, and a
 * "Data Acquisition" submenu with a three-way choice plus a "Default" submenu with a two-way
 * choice. Each item's own click handler, registered at construction, flips or sets its check
 * state. Client handlers added through the public events attach to the same Click events. The bool
 * properties read and write check and enable states, and SuspendOperation and ResumeOperation hide
 * and show the root.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
    using System;
	using System.Windows.Forms;

	/// <summary>
	/// Clients learn of clicks through the events and read the resulting state through the
	/// properties; the class itself performs no operation.
	/// </summary>
	public class OptionalOperation : IDisposable {
		private MenuItem root;

		private MenuItem waveformMonitor;
		private MenuItem binomialOperation1;
		private MenuItem binomialOperation2;
		private MenuItem binomialOperation3;
		private MenuItem binomialOperation4;
		private MenuItem binomialOperation5;
		private MenuItem binomialOperation6;
		private MenuItem arithmeticOperation;
		private MenuItem transformToFixedRange;
		private MenuItem classicTestConversion;
		private MenuItem acquireAllData;
		private MenuItem acquireDisplayedData;
		private MenuItem acquireAsDefault;
		private MenuItem separator;
		private MenuItem defaultAllData;
		private MenuItem defaultDisplayedData;
		private MenuItem defaultSetting;
		private MenuItem dataAcquisition;

		// client API
		public OptionalOperation() : this(new MenuItem()) {}

		/// <summary>
		/// Any items already under the root are cleared and replaced at the end of construction.
		/// </summary>
		public OptionalOperation(MenuItem root) {
			// init menu items
			this.root = Typesafe.ThrowForNull(root);

			// Passing the handler to the MenuItem constructor registers it on Click before any
			// client handler, so by the time client handlers run the check mark has already
			// flipped.
			waveformMonitor = new MenuItem("&Oscilloscope View",
				new EventHandler(this.ToggleWaveformMonitor));

			binomialOperation1 = new MenuItem("Operation &1",
				new EventHandler(this.ToggleBinomialOperation1));
			binomialOperation2 = new MenuItem("Operation &2",
				new EventHandler(this.ToggleBinomialOperation2));
			binomialOperation3 = new MenuItem("Operation &3",
				new EventHandler(this.ToggleBinomialOperation3));
			binomialOperation4 = new MenuItem("Operation &4",
				new EventHandler(this.ToggleBinomialOperation4));
			binomialOperation5 = new MenuItem("Operation &5",
				new EventHandler(this.ToggleBinomialOperation5));
			binomialOperation6 = new MenuItem("Operation &6",
				new EventHandler(this.ToggleBinomialOperation6));

			// The six operations are independent toggles, so any number can be checked at once.
			arithmeticOperation = new MenuItem("&Arithmetic Operation",
				new MenuItem[] {
				binomialOperation1, binomialOperation2,
				binomialOperation3, binomialOperation4,
				binomialOperation5, binomialOperation6});

			transformToFixedRange = new MenuItem("&Fixed Measurement Range",
				new EventHandler(this.ToggleTransformToFixedRange));

			classicTestConversion = new MenuItem("&Classic Test Conversion",
				new MenuItem[] {
				transformToFixedRange});

			acquireAllData = new MenuItem("&All Data",
				new EventHandler(this.ToggleAcquireAllData));
			acquireDisplayedData = new MenuItem("&Displayed Data",
				new EventHandler(this.ToggleAcquireDisplayedData));
			acquireAsDefault = new MenuItem("A&s Default",
				new EventHandler(this.ToggleAcquireAsDefault));

			// RadioCheck only changes how the check mark is drawn. Mutual exclusion among these
			// three items comes from SetAcquireAllDataOfSetup.
			acquireAllData.RadioCheck = true;
			acquireDisplayedData.RadioCheck = true;
			acquireAsDefault.RadioCheck = true;

			// The per-setup acquisition choice starts on "As Default".
			this.SetAcquireAllDataOfSetup(null);

			// A caption of "-" makes Windows Forms draw a separator line instead of a clickable
			// item.
			separator = new MenuItem("-");

			defaultAllData = new MenuItem("&All Data",
				new EventHandler(this.ToggleDefaultAllData));
			defaultDisplayedData = new MenuItem("&Displayed Data",
				new EventHandler(this.ToggleDefaultDisplayedData));

			defaultAllData.RadioCheck = true;
			defaultDisplayedData.RadioCheck = true;

			// The default acquisition choice starts on displayed data only.
			defaultAllData.Checked = false;
			defaultDisplayedData.Checked = true;

			defaultSetting = new MenuItem("D&efault",
				new MenuItem[] {
				defaultAllData, defaultDisplayedData});

			dataAcquisition = new MenuItem("&Data Acquisition",
				new MenuItem[] {
				acquireAllData, acquireDisplayedData, acquireAsDefault, separator,
				defaultSetting});

			// init root
            this.root.MenuItems.Clear();
			// Top-level order: oscilloscope view, arithmetic, classic test conversion, data
			// acquisition.
			this.root.MenuItems.AddRange(new MenuItem[] {
				waveformMonitor, arithmeticOperation, classicTestConversion, dataAcquisition});
		}

		/// <summary>
		/// The root is hidden and emptied first so it no longer shows or holds the items. It is not
		/// disposed here; only the items this class created are disposed.
		/// </summary>
		protected void Dispose(bool disposing) {
			if(disposing) {
				// remove all menu items
				root.Visible = false;
				root.MenuItems.Clear();

				arithmeticOperation.Dispose();
				binomialOperation6.Dispose();
				binomialOperation5.Dispose();
				binomialOperation4.Dispose();
				binomialOperation3.Dispose();
				binomialOperation2.Dispose();
				binomialOperation1.Dispose();

				waveformMonitor.Dispose();

				classicTestConversion.Dispose();
				transformToFixedRange.Dispose();

				// dispose menu items
				acquireAllData.Dispose();
				acquireDisplayedData.Dispose();
				acquireAsDefault.Dispose();
				separator.Dispose();
				defaultAllData.Dispose();
				defaultDisplayedData.Dispose();
				defaultSetting.Dispose();
				dataAcquisition.Dispose();
			}
		}

		/// <summary>
		/// Only this public overload reaches Dispose(bool), always with true.
		/// </summary>
		public void Dispose() {
			Dispose(true);
		}

		// event subscription manager
		public event EventHandler WaveformMonitor {
			// Adds and removes forward directly to the menu item's Click, so the sender is the
			// MenuItem.
			add {
                waveformMonitor.Click += value;
            }
			remove {
                waveformMonitor.Click -= value;
            }
		}

		public event EventHandler BinomialOperation1 {
			add {
                binomialOperation1.Click += value;
            }
			remove {
                binomialOperation1.Click -= value;
            }
		}
		public event EventHandler BinomialOperation2 {
			add {
                binomialOperation2.Click += value;
            }
			remove {
                binomialOperation2.Click -= value;
            }
		}
		public event EventHandler BinomialOperation3 {
			add {
                binomialOperation3.Click += value;
            }
			remove {
                binomialOperation3.Click -= value;
            }
		}
		public event EventHandler BinomialOperation4 {
			add {
                binomialOperation4.Click += value;
            }
			remove {
                binomialOperation4.Click -= value;
            }
		}
		public event EventHandler BinomialOperation5 {
			add {
                binomialOperation5.Click += value;
            }
			remove {
                binomialOperation5.Click -= value;
            }
		}
		public event EventHandler BinomialOperation6 {
			add {
                binomialOperation6.Click += value;
            }
			remove {
                binomialOperation6.Click -= value;
            }
		}

		public event EventHandler TransformToFixedRange {
			add {
                transformToFixedRange.Click += value;
            }
			remove {
                transformToFixedRange.Click -= value;
            }
		}

		/// <summary>
		/// One subscription attaches to all three items, so the handler fires for whichever was
		/// clicked. Reading AcquireAllDataOfSetupSwitch inside it gives the new choice, because the
		/// internal handler has already run.
		/// </summary>
		public event EventHandler AcquireAllDataOfSetup {
			add {
                acquireAllData.Click += value;
                acquireDisplayedData.Click += value;
                acquireAsDefault.Click += value;
            }
			remove {
                acquireAllData.Click -= value;
                acquireDisplayedData.Click -= value;
                acquireAsDefault.Click -= value;
            }
		}
		/// <summary>
		/// Same pattern for the two default items; AcquireAllDataAsDefaultSwitch holds the new
		/// value when the handler runs.
		/// </summary>
		public event EventHandler AcquireAllDataAsDefault {
			add {
                defaultAllData.Click += value;
                defaultDisplayedData.Click += value;
            }
			remove {
                defaultAllData.Click -= value;
                defaultDisplayedData.Click -= value;
            }
		}

		// value subscription manager
		public bool WaveformMonitorAvailable {
			// "Available" maps to whether the item can be clicked; "Operable" below maps to its
			// check mark.
			get {
				return waveformMonitor.Enabled;
			}
			set { 
				waveformMonitor.Enabled = value; 
			}
		}
		public bool WaveformMonitorOperable {
			get { 
				return waveformMonitor.Checked; 
			}
			set { 
				waveformMonitor.Checked = value; 
			}
		}

		/// <summary>
		/// Setting these does not raise the corresponding events; only a click does.
		/// </summary>
		public bool BinomialOperation1Operable {get{return binomialOperation1.Checked;} set{binomialOperation1.Checked=value;}}
		public bool BinomialOperation2Operable {get{return binomialOperation2.Checked;} set{binomialOperation2.Checked=value;}}
		public bool BinomialOperation3Operable {get{return binomialOperation3.Checked;} set{binomialOperation3.Checked=value;}}
		public bool BinomialOperation4Operable {get{return binomialOperation4.Checked;} set{binomialOperation4.Checked=value;}}
		public bool BinomialOperation5Operable {get{return binomialOperation5.Checked;} set{binomialOperation5.Checked=value;}}
		public bool BinomialOperation6Operable {get{return binomialOperation6.Checked;} set{binomialOperation6.Checked=value;}}

		public bool TransformToFixedRangeSwitch {
			get { 
				return transformToFixedRange.Checked; 
			}
			set { 
				transformToFixedRange.Checked = value; 
			}
		}

		/// <summary>
		/// Three states: true for all data, false for displayed data, null for "As Default".
		/// </summary>
		public bool? AcquireAllDataOfSetupSwitch {
			get {
				return this.GetAcquireAllDataOfSetup();
			}

			set {
				this.SetAcquireAllDataOfSetup(value);
			}
		}
		public bool AcquireAllDataAsDefaultSwitch {
			get {
				return defaultAllData.Checked;
			}

			set {
				// The two default items are kept mutually exclusive: exactly one ends up checked.
				defaultAllData.Checked = value;
				defaultDisplayedData.Checked = !value;
			}
		}

		// support for control automation management
		public void SuspendOperation() {
			// Hides the root item, and with it every submenu, without changing any item state.
			root.Visible = false;
		}

		public void ResumeOperation() {
			root.Visible = true;
		}

		// event handler
		private void ToggleWaveformMonitor(object sender, EventArgs args) {
			// Each toggle handler just inverts its item's check mark; the action is left to client
			// handlers.
			waveformMonitor.Checked = !waveformMonitor.Checked;
		}

		private void ToggleBinomialOperation1(object sender, EventArgs args) {
			binomialOperation1.Checked = !binomialOperation1.Checked;
		}
		private void ToggleBinomialOperation2(object sender, EventArgs args) {
			binomialOperation2.Checked = !binomialOperation2.Checked;
		}
		private void ToggleBinomialOperation3(object sender, EventArgs args) {
			binomialOperation3.Checked = !binomialOperation3.Checked;
		}
		private void ToggleBinomialOperation4(object sender, EventArgs args) {
			binomialOperation4.Checked = !binomialOperation4.Checked;
		}
		private void ToggleBinomialOperation5(object sender, EventArgs args) {
			binomialOperation5.Checked = !binomialOperation5.Checked;
		}
		private void ToggleBinomialOperation6(object sender, EventArgs args) {
			binomialOperation6.Checked = !binomialOperation6.Checked;
		}

		private void ToggleTransformToFixedRange(object sender, EventArgs args) {
			transformToFixedRange.Checked = !transformToFixedRange.Checked;
		}

		/// <summary>
		/// Radio-style: a click always selects its item rather than toggling it, so clicking a
		/// checked item leaves it checked.
		/// </summary>
		private void ToggleAcquireAllData(object sender, EventArgs args) {
			this.SetAcquireAllDataOfSetup(true);
		}
		private void ToggleAcquireDisplayedData(object sender, EventArgs args) {
			this.SetAcquireAllDataOfSetup(false);
		}
		private void ToggleAcquireAsDefault(object sender, EventArgs args) {
			this.SetAcquireAllDataOfSetup(null);
		}

		/// <summary>
		/// As with the acquisition items, clicking always selects; it never clears both items.
		/// </summary>
		private void ToggleDefaultAllData(object sender, EventArgs args) {
			defaultAllData.Checked = true;
			defaultDisplayedData.Checked = false;
		}
		private void ToggleDefaultDisplayedData(object sender, EventArgs args) {
			defaultAllData.Checked = false;
			defaultDisplayedData.Checked = true;
		}

		/// <summary>
		/// Tested in order all-data, then displayed-data; if neither is checked the result is null,
		/// which also covers "As Default".
		/// </summary>
		private bool? GetAcquireAllDataOfSetup() {
			if(acquireAllData.Checked) {
				return true;
			}

			if(acquireDisplayedData.Checked) {
				return false;
			}

			return null;
		}

		private void SetAcquireAllDataOfSetup(bool? value) {
			// value ?? false is true only for true; false and null both go to the else branch.
			if(value ?? false) {
				acquireAllData.Checked = true;
				acquireDisplayedData.Checked = false;
				acquireAsDefault.Checked = false;
			} else {
				// For false, !value is true; for null, !value is null and ?? false gives false, so
				// null lands in the final branch and checks "As Default".
				if(!value ?? false) {
					acquireAllData.Checked = false;
					acquireDisplayedData.Checked = true;
					acquireAsDefault.Checked = false;
				} else {
					acquireAllData.Checked = false;
					acquireDisplayedData.Checked = false;
					acquireAsDefault.Checked = true;
				}
			}
		}
	}
}
