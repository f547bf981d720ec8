/*
 * A WinForms user control for editing an ordered list of channel parameter editors. It hosts the
 * editor collection, header labels, Add/Delete/Up/Down buttons and a configuration button. Button
 * clicks and popup-menu picks are raised as events through private delegate fields, and
 * subscribers supply menu contents by filling query event args before each popup is built. Header
 * labels are re-centred over the editor columns when the collection resizes or receives its first
 * editor, and a hint label is shown while the collection is empty. Button focus drives edit-menu
 * state requests, and IEditMenu.Select runs the action of whichever button has focus.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public partial class FocusReactiveChannelConfigurationSetupUI
        : UserControl, IChannelParamCollectionEditPane, IParamsEditCoordinatorUI, IEditMenu
    {
        /// <summary>
        /// Text of the last item in both popups. It is added without a click handler, so picking it
        /// only closes the menu.
        /// </summary>
        private const string cancel = "Cancel";
        /// <summary>
        /// Pixel width given to all columns together when there are no editors and the collection
        /// is not wider than this plus the scroll-bar margin.
        /// </summary>
        readonly int defaultEditorSize = 468;
        /// <summary>
        /// Fixed pixel widths of the radio button, unit, mode and function columns used by
        /// AdjustLocationOfLabels in the empty case. The two name columns share whatever width is
        /// left.
        /// </summary>
        readonly int radioButtonWidth = 32;
        readonly int unitWidth = 104;
        readonly int modeWidth = 88;
        readonly int functionWidth = 76;
        readonly int marginOfScrollBar = 24;
        /// <summary>
        /// Both popups are cleared and refilled on every open, so their items always reflect the
        /// latest subscriber answers.
        /// </summary>
        private ContextMenuStrip configurationSelector;
        private ContextMenuStrip additionalItemSelector;

        /// <summary>
        /// Backing delegates for the events below. The constructor seeds each one with a static
        /// no-op Fallback so it can be invoked without a null check. editMenuChangeRequest gets no
        /// seed, so every call site tests it for null.
        /// </summary>
        private ParamEditEventHandler onItemClicked;
        private ConfigurationQueryEventHandler configurationQueried;
        private ConfigurationEventHandler configurationSelected;
        private EnumerateAdditionalItemsEventHandler onEnumerateAddtionalItems;
        private AdditionalItemSelectedEventHandler onAdditionalItemSelected;
        private ParamEditEventHandler onDeleteItem;
        private ParamEditSortEventHandler onSortItem;
        /// <summary>
        /// Widths of the two name columns, computed only in the no-editor branch of
        /// AdjustLocationOfLabels.
        /// </summary>
        private int vNameWidth = 0;
        private int iNameWidth = 0;
        private EditMenuChangeRequestEventHandler editMenuChangeRequest;
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Stored by SetEditMenu and read by button_Enter. Until SetEditMenu runs, it holds the
        /// enum's default value.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;

        public FocusReactiveChannelConfigurationSetupUI() {

            InitializeComponent();

            // These hooks keep the header labels aligned with the editor columns and toggle the
            // empty-list hint label.
            this.editors.Resize += new EventHandler(editors_Resize);
            this.editors.ControlAdded += new ControlEventHandler(editors_ControlAdded);
            this.editors.ControlRemoved += new ControlEventHandler(editors_ControlRemoved);
            this.editors.EditMenuChangeRequest +=new EditMenuChangeRequestEventHandler(editors_EditMenuChangeRequest);

            ToolTip configurationButtonToolTip = new ToolTip();
            configurationButtonToolTip.SetToolTip(this.configurationButton, "Sample setups");

            this.configurationButton.Click += new EventHandler(this.ShowConfigurationOptions);
            this.addButton.Click += new EventHandler(addButton_Click);
            this.deleteButton.Click += new EventHandler(deleteButton_Click);
            this.upButton.Click += new EventHandler(upButton_Click);
            this.downButton.Click += new EventHandler(downButton_Click);

            // White pixels of the pointer image become transparent so the control's background
            // shows through.
            MakeTransparent(this.configurationPointing, Color.White);

            this.configurationSelector = new ContextMenuStrip();
            this.configurationSelector.Font = new Font("Tahoma", 9.75f);

            this.additionalItemSelector = new ContextMenuStrip();
            this.additionalItemSelector.Font = new Font("Tahoma", 9.75f);


            // Each assignment picks the Fallback overload whose parameter type matches the field's
            // delegate type.
            this.onItemClicked = Fallback;
            this.configurationQueried = Fallback;
            this.configurationSelected = Fallback;
            
            this.onEnumerateAddtionalItems = Fallback;
            this.onAdditionalItemSelected = Fallback;

            this.onDeleteItem = Fallback;
            this.onSortItem = Fallback;
        }

        /// <summary>
        /// Pass-through to the button's Enabled state. editors_ControlRemoved also resets these
        /// four states after every removal.
        /// </summary>
        public bool Add_Enabled {
            get {
                return this.addButton.Enabled;
            }
            set {
                this.addButton.Enabled = value;
            }
        }

        public bool Delete_Enabled {
            get {
                return this.deleteButton.Enabled;
            }
            set {
                this.deleteButton.Enabled = value;
            }
        }

        public bool Up_Enabled {
            get {
                return this.upButton.Enabled;
            }
            set {
                this.upButton.Enabled = value;
            }
        }

        public bool Down_Enabled {
            get {
                return this.downButton.Enabled;
            }
            set {
                this.downButton.Enabled = value;
            }
        }

        /// <summary>
        /// Exposes the hosted collection through its interface so callers can add and remove
        /// editors.
        /// </summary>
        public IChannelParamEditorCollection Editors {
            get {
                return this.editors;
            }
        }

        /// <summary>
        /// Explicit implementation, reachable only through the interface. It enables or disables
        /// the sample-setup button.
        /// </summary>
        bool IChannelParamCollectionEditPane.ConfigurationEnabled {
            get {
                return this.configurationButton.Enabled;
            }
            set {
                this.configurationButton.Enabled = value;
            }
        }

        public event ParamEditEventHandler Item_Clicked {
            add {
                this.onItemClicked += value;
            }
            remove {
                this.onItemClicked -= value;
            }
        }

        event ConfigurationQueryEventHandler IChannelParamCollectionEditPane.ConfigurationQueried {
            add {
                this.configurationQueried += value;
            }
            remove {
                this.configurationQueried -= value;
            }
        }

        event ConfigurationEventHandler IChannelParamCollectionEditPane.ConfigurationSelected {
            add {
                this.configurationSelected += value;
            }
            remove {
                this.configurationSelected -= value;
            }
        }

        /// <summary>
        /// Routes the interface's Enabled to the UserControl's own Enabled, which affects every
        /// child control.
        /// </summary>
        bool IParamsEditCoordinatorUI.Enabled {
            get {
                return base.Enabled;
            }
            set {
                base.Enabled = value;
            }
        }

        /// <summary>
        /// These accessors store nothing, so handlers attached through this interface are never
        /// called. Additions are reported through the public AddItem event, which carries the
        /// chosen item name.
        /// </summary>
        event ParamEditEventHandler IParamsEditCoordinatorUI.AddItem {
            add { }
            remove { }
        }

        public event EnumerateAdditionalItemsEventHandler EnumerateAdditionalItems {
            add {
                this.onEnumerateAddtionalItems += value;
            }
            remove {
                this.onEnumerateAddtionalItems -= value;
            }
        }

        /// <summary>
        /// Raised by AdditionalItemSelected with the text of the picked popup entry.
        /// </summary>
        public event AdditionalItemSelectedEventHandler AddItem {
            add {
                this.onAdditionalItemSelected += value;
            }
            remove {
                this.onAdditionalItemSelected -= value;
            }
        }

        public event ParamEditEventHandler DeleteItem {
            add {
                this.onDeleteItem += value;
            }
            remove {
                this.onDeleteItem -= value;
            }
        }

        public event ParamEditSortEventHandler SortItem {
            add {
                this.onSortItem += value;
            }
            remove {
                this.onSortItem -= value;
            }
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add {
                editMenuChangeRequest += value;
            }
            remove {
                editMenuChangeRequest -= value;
            }
        }

        /// <summary>
        /// Records the account state and, if one of the five buttons already has focus, requests
        /// the matching menu state at once, just as button_Enter would on a fresh focus. The state
        /// is then passed down to the editor collection even when nobody subscribes here.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState) {
            this.userAccountState = userState;

            if (this.editMenuChangeRequest != null) {
                if (this.userAccountState == MenuStateList.UserAccountState.PROGRAM) {
                    //In case of program account
                    if (addButton.Focused==true || deleteButton.Focused==true || upButton.Focused==true || downButton.Focused==true || configurationButton.Focused==true) {
                        editMenuChangeRequest(stateList.MenuEditInitState, this);
                    }
                }
                else {
                    //In case of application account
                    if (addButton.Focused== true || deleteButton.Focused == true || upButton.Focused == true || downButton.Focused == true || configurationButton.Focused == true) {
                        editMenuChangeRequest(stateList.MenuEditButtonSelectState, this);
                    }
                }
            }

            this.editors.SetEditMenu(userAccountState);
        }

        protected virtual void OnItemClicked(ParamEditEventArgs args) {
            this.onItemClicked(this, args);
        }

        /// <summary>
        /// Rebuilds the add popup by asking subscribers for candidate names, then appends a
        /// separator and Cancel. The popup opens with its top-left at the Add button's top-right.
        /// For example, a 56-pixel-wide button at screen (700, 200) puts the menu at (756, 200).
        /// </summary>
        protected virtual void OnAddItem() {
            this.additionalItemSelector.Items.Clear();
            this.additionalItemSelector.Items.AddRange(CreateAdditionalCandidateItems());
            this.additionalItemSelector.Items.Add(new ToolStripSeparator());
            this.additionalItemSelector.Items.Add(new ToolStripMenuItem(FocusReactiveChannelConfigurationSetupUI.cancel));

            Control control = this.addButton;
            // Converting the control's own origin gives its top-left corner in screen coordinates,
            // which Show expects.
            Point location = control.PointToScreen(new Point(0, 0));
            this.additionalItemSelector.Show(new Point(location.X + control.Width, location.Y));
        }

        protected virtual void OnDeleteItem(ParamEditEventArgs args) {
            this.onDeleteItem(this, args);
        }

        protected virtual void OnSortItem(ParamEditSortEventArgs args) {
            this.onSortItem(this, args);
        }

        /// <summary>
        /// Same build-then-show pattern as OnAddItem, but anchored to the configuration button and
        /// filled from ConfigurationQueried.
        /// </summary>
        private void ShowConfigurationOptions() {
            this.configurationSelector.Items.Clear();
            this.configurationSelector.Items.AddRange(CreateConfigurationOptions());
            this.configurationSelector.Items.Add(new ToolStripSeparator());
            this.configurationSelector.Items.Add(new ToolStripMenuItem(cancel));


            Control control = this.configurationButton;
            Point location = control.PointToScreen(new Point(0, 0));
            this.configurationSelector.Show(new Point(location.X + control.Width, location.Y));
        }

        /// <summary>
        /// Raises ConfigurationQueried with fresh args that subscribers fill. Each entry of Maps
        /// becomes one top-level menu item, in the order given.
        /// </summary>
        private ToolStripMenuItem[] CreateConfigurationOptions() {
            List<ToolStripMenuItem> maps = new List<ToolStripMenuItem>();

            ConfigurationQueryEventArgs args = new ConfigurationQueryEventArgs();
            this.configurationQueried(this, args);

            for (int i = 0; i < args.Maps.Count; i++) {
                maps.Add(CreateConfigurationOptions(args.Maps[i]));
            }

            return maps.ToArray();
        }

        /// <summary>
        /// Builds one group item whose sub-items are the group's setup names. Each sub-item's Tag
        /// holds the group key, so SelectConfiguration can report both parts. For example, key "A"
        /// with values ["x", "y"] yields menu "A" with children x and y, each tagged "A".
        /// </summary>
        private ToolStripMenuItem CreateConfigurationOptions(KeyValuePair<string, IList<string>> map) {
            ToolStripMenuItem result = new ToolStripMenuItem(map.Key);

            for (int i = 0; i < map.Value.Count; i++) {
                ToolStripMenuItem subitem = new ToolStripMenuItem(map.Value[i],
                    null, new EventHandler(this.SelectConfiguration));
                subitem.Tag = map.Key;
                result.DropDownItems.Add(subitem);
            }

            return result;
        }

        /// <summary>
        /// Only the names returned in ItemNames get the AdditionalItemSelected handler; the
        /// separator and Cancel are added later by OnAddItem.
        /// </summary>
        private ToolStripItem[] CreateAdditionalCandidateItems() {
            List<ToolStripMenuItem> items = new List<ToolStripMenuItem>();

            EnumerateAdditionalItemsEventArgs args = new EnumerateAdditionalItemsEventArgs();
            this.onEnumerateAddtionalItems(this, args);

            for (int i = 0; i < args.ItemNames.Length; i++) {
                items.Add(new ToolStripMenuItem(args.ItemNames[i],
                    null, new EventHandler(this.AdditionalItemSelected)));
            }

            return items.ToArray();
        }

        /// <summary>
        /// Centres each header label over its column by subtracting half the label's measured text
        /// width from the column's midpoint. With no editors, the columns come from the width
        /// constants. Otherwise they come from the first editor's field positions, offset by the
        /// collection's Left.
        /// </summary>
        private void AdjustLocationOfLabels() {
            int leftMargin = this.editors.Left;
            if (this.editors.Count == 0) {
                // Example: a 600-pixel collection leaves 576, which is more than 468, so each name
                // column gets (600 - 324) / 2 = 138. The designer's 492 leaves exactly 468, so the
                // else branch gives (468 - 300) / 2 = 84.
                if (this.defaultEditorSize < (this.editors.Width - this.marginOfScrollBar)) {
                    this.vNameWidth = this.iNameWidth = (this.editors.Width
                        - (this.radioButtonWidth + this.unitWidth + this.modeWidth + this.functionWidth + this.marginOfScrollBar)) / 2;
                    // The unit column starts after the radio-button column, so its centre is 32 +
                    // 104 / 2 = 84 pixels from the left margin.
                    this.unit.Left = leftMargin + this.radioButtonWidth + this.unitWidth / 2
                        - TextRenderer.MeasureText(this.unit.Text, this.unit.Font).Width / 2;
                    this.vName.Left = leftMargin + this.radioButtonWidth + this.unitWidth + (this.vNameWidth / 2)
                        - TextRenderer.MeasureText(this.vName.Text, this.vName.Font).Width / 2;
                    this.iName.Left = leftMargin + this.radioButtonWidth + this.unitWidth + this.vNameWidth + (this.iNameWidth / 2)
                        - TextRenderer.MeasureText(this.iName.Text, this.iName.Font).Width / 2;
                    this.mode.Left = leftMargin + this.radioButtonWidth + this.unitWidth
                        + this.vNameWidth + this.iNameWidth + (this.modeWidth / 2)
                        - TextRenderer.MeasureText(this.mode.Text, this.mode.Font).Width / 2;
                    this.function.Left = leftMargin + this.radioButtonWidth + this.unitWidth
                        + this.vNameWidth + this.iNameWidth + this.modeWidth + (this.functionWidth / 2)
                        - TextRenderer.MeasureText(this.function.Text, this.function.Font).Width / 2;
                    // Returning here is required because the code below reads editors[0], which
                    // does not exist when the collection is empty.
                    return;
                }
                else {
                    // Falls back to the fixed total width, so the labels keep a fixed layout
                    // however narrow the collection gets.
                    this.vNameWidth = this.iNameWidth = (this.defaultEditorSize
                        - (this.radioButtonWidth + this.unitWidth + this.modeWidth + this.functionWidth)) / 2;
                    this.unit.Left = leftMargin + this.radioButtonWidth + this.unitWidth / 2
                        - TextRenderer.MeasureText(this.unit.Text, this.unit.Font).Width / 2;
                    this.vName.Left = leftMargin + this.radioButtonWidth + this.unitWidth + (this.vNameWidth / 2)
                        - TextRenderer.MeasureText(this.vName.Text, this.vName.Font).Width / 2;
                    this.iName.Left = leftMargin + this.radioButtonWidth + this.unitWidth + this.vNameWidth + (this.iNameWidth / 2)
                        - TextRenderer.MeasureText(this.iName.Text, this.iName.Font).Width / 2;
                    this.mode.Left = leftMargin + this.radioButtonWidth + this.unitWidth
                        + this.vNameWidth + this.iNameWidth + (this.modeWidth / 2)
                        - TextRenderer.MeasureText(this.mode.Text, this.mode.Font).Width / 2;
                    this.function.Left = leftMargin + this.radioButtonWidth + this.unitWidth
                        + this.vNameWidth + this.iNameWidth + this.modeWidth + (this.functionWidth / 2)
                        - TextRenderer.MeasureText(this.function.Text, this.function.Font).Width / 2;
                }
                return;
            }

            // Each label is centred between its field's left edge and the next field's left edge.
            // Example: UnitTextBoxLeft 40 and VNameLeft 140 give a midpoint of 90, so a
            // 30-pixel-wide text lands at leftMargin + 75.
            this.unit.Left = leftMargin + (((IChannelParamEditor)this.editors[0]).FieldLocations.UnitTextBoxLeft
                + ((IChannelParamEditor)this.editors[0]).FieldLocations.VNameLeft) / 2
                - TextRenderer.MeasureText(this.unit.Text, this.unit.Font).Width / 2;

            this.vName.Left = leftMargin + (((IChannelParamEditor)this.editors[0]).FieldLocations.VNameLeft
                + ((IChannelParamEditor)this.editors[0]).FieldLocations.INameLeft) / 2
                - TextRenderer.MeasureText(this.vName.Text, this.vName.Font).Width / 2;
            this.iName.Left = leftMargin + (((IChannelParamEditor)this.editors[0]).FieldLocations.INameLeft
                + ((IChannelParamEditor)this.editors[0]).FieldLocations.ModeTextBoxLeft) / 2
                - TextRenderer.MeasureText(this.iName.Text, this.iName.Font).Width / 2;
            this.mode.Left = leftMargin + (((IChannelParamEditor)this.editors[0]).FieldLocations.ModeTextBoxLeft
                + ((IChannelParamEditor)this.editors[0]).FieldLocations.FunctionLeft) / 2
                - TextRenderer.MeasureText(this.mode.Text, this.mode.Font).Width / 2;
            // The last column has no following field, so the editor control's right edge closes
            // it.
            this.function.Left = leftMargin + (((IChannelParamEditor)this.editors[0]).FieldLocations.FunctionLeft
                + ((IParamEditorUIManipulator)this.editors[0]).Control.Right) / 2
                - TextRenderer.MeasureText(this.function.Text, this.function.Font).Width / 2;
        }

        private void ShowConfigurationOptions(object sender, EventArgs args) {
            this.ShowConfigurationOptions();
        }

        /// <summary>
        /// A non-menu sender is ignored. Tag holds the group key set in CreateConfigurationOptions,
        /// so the event carries a (group, setup name) pair.
        /// </summary>
        private void SelectConfiguration(object sender, EventArgs args) {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null) {
                return;
            }

            this.configurationSelected(this, new ConfigurationEventArgs(
                new KeyValuePair<string, string>(item.Tag.ToString(), item.Text)));
        }

        private void addButton_Click(object sender, EventArgs args) {
            this.OnAddItem();
        }

        /// <summary>
        /// Reports the chosen candidate name through the public AddItem event. The Cancel item
        /// never reaches this handler because it has none attached.
        /// </summary>
        private void AdditionalItemSelected(object sender, EventArgs args) {
            ToolStripMenuItem item = sender as ToolStripMenuItem;
            if (item == null) {
                return;
            }

            this.onAdditionalItemSelected(this, new AdditionalItemSelectedEventArgs(item.Text));
        }

        /// <summary>
        /// The args are created empty, so they do not say which editor is targeted; subscribers
        /// must find that out themselves.
        /// </summary>
        private void deleteButton_Click(object sender, EventArgs args) {
            this.OnDeleteItem(new ParamEditEventArgs());
        }

        /// <summary>
        /// Up maps to Ascending and Down to Descending. The delegate is invoked directly, so an
        /// override of OnSortItem is not called from here or from IEditMenu.Select.
        /// </summary>
        private void upButton_Click(object sender, EventArgs args) {
            ParamEditSortEventArgs sortArgs = new ParamEditSortEventArgs();
            sortArgs.Direction = SortDirection.Ascending;
            this.onSortItem(this, sortArgs);
        }

        private void downButton_Click(object sender, EventArgs args) {
            ParamEditSortEventArgs sortArgs = new ParamEditSortEventArgs();
            sortArgs.Direction = SortDirection.Descending;
            this.onSortItem(this, sortArgs);
        }

        private void editors_Resize(object sender, EventArgs args) {
            this.AdjustLocationOfLabels();
        }

        /// <summary>
        /// Only the first editor added (Count becomes 1) removes the hint label and realigns the
        /// labels. Later editors leave the labels as they are until the next resize.
        /// </summary>
        private void editors_ControlAdded(object sender, ControlEventArgs args) {
            if ((args.Control is IChannelParamEditor) && this.editors.Count == 1) {
                this.Controls.Remove(this.noEntry);
                this.AdjustLocationOfLabels();
            }
        }

        /// <summary>
        /// An empty collection brings the hint label back, and index 0 puts it at the front of the
        /// z-order so it draws above the editor area. After any removal, Add is enabled and the
        /// other three buttons are disabled.
        /// </summary>
        private void editors_ControlRemoved(object sender, ControlEventArgs args) {
            if (this.editors.Count == 0) {
                this.Controls.Add(this.noEntry);
                this.Controls.SetChildIndex(this.noEntry, 0);
            }

            this.addButton.Enabled = true;
            this.deleteButton.Enabled = false;
            this.upButton.Enabled = false;
            this.downButton.Enabled = false;
        }

        /// <summary>
        /// Relays the editor collection's menu requests to this control's own subscribers, keeping
        /// the editor that asked as the target.
        /// </summary>
        private void editors_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequest != null) {
                this.editMenuChangeRequest(list, menu);
            }
        }

        /// <summary>
        /// Copies the image into a new Bitmap so MakeTransparent can change it, then shows the copy
        /// in place of the original.
        /// </summary>
        private static void MakeTransparent(PictureBox picture, Color color) {
            Bitmap bitmap = new Bitmap(picture.Image);
            bitmap.MakeTransparent(color);
            picture.Image = bitmap;
        }

        /// <summary>
        /// No-op handlers used as initial delegate values; one overload exists for each argument
        /// type the events use.
        /// </summary>
        private static void Fallback(object sender, ConfigurationQueryEventArgs args) {
        }

        private static void Fallback(object sender, ConfigurationEventArgs args) {
        }

        private static void Fallback(object sender, ParamEditEventArgs args) {
        }

        private static void Fallback(object sender, ParamEditSortEventArgs args) {
        }

        private static void Fallback(object sender, EnumerateAdditionalItemsEventArgs args) {
        }

        private static void Fallback(object sender, AdditionalItemSelectedEventArgs args) {
        }

        /////////////////////////////////////////////
        // Locator's Menu Manager
        /////////////////////////////////////////////
        private void button_Enter(object sender, EventArgs e) {
            // The designer wires this to the Enter event of all five buttons. PROGRAM accounts get
            // the initial menu state, and other accounts get the button-selected state. Leaving
            // any button always restores the initial state.
            if (this.userAccountState == MenuStateList.UserAccountState.PROGRAM) {
                //In case of program account
                changeMenu(stateList.MenuEditInitState, this);
            }
            else {
                //In case of application account
                changeMenu(stateList.MenuEditButtonSelectState, this);
            }
        }

        private void button_Leave(object sender, EventArgs e) {
            changeMenu(stateList.MenuEditInitState, this);
        }

        /// <summary>
        /// Sends the request only when a subscriber exists, since this delegate is not seeded with
        /// a Fallback.
        /// </summary>
        private void changeMenu(int[] list, IEditMenu menu) {
            if (this.editMenuChangeRequest != null) {
                this.editMenuChangeRequest(list, menu);
            }
        }

        /////////////////////////////////////////////
        // Locator's IEditMenu member
        /////////////////////////////////////////////
        public void Cut() {
            // This functions is not implemented currently as not using.
        }

        public void Copy() {
            // This functions is not implemented currently as not using.
        }

        public void Paste() {
            // This functions is not implemented currently as not using.
        }

        public void Rename() {
            // This functions is not implemented currently as not using.
        }

        public void Delete() {
            // This functions is not implemented currently as not using.
        }

        public void DeleteAll() {
            // This functions is not implemented currently as not using.
        }

        /// <summary>
        /// Runs the same action a click would for whichever button has focus, checked in the order
        /// Add, Delete, Down, Up, configuration. If no button has focus, nothing happens.
        /// </summary>
        void IEditMenu.Select() {
            if (this.addButton.Focused) {
                // Add button
                OnAddItem();
            }
            else if (this.deleteButton.Focused) {
                // Delete button
                this.OnDeleteItem(new ParamEditEventArgs());
            }
            else if (this.downButton.Focused) {
                // Down button
                ParamEditSortEventArgs sortArgs = new ParamEditSortEventArgs();
                sortArgs.Direction = SortDirection.Descending;
                this.onSortItem(this, sortArgs);
            }
            else if (this.upButton.Focused) {
                // Up button
                ParamEditSortEventArgs sortArgs = new ParamEditSortEventArgs();
                sortArgs.Direction = SortDirection.Ascending;
                this.onSortItem(this, sortArgs);
            }
            else if (this.configurationButton.Focused) {
                // configration button
                ShowConfigurationOptions();
            }
        }

        public void SelectAll() {
            // This functions is not implemented currently as not using.
        }

        public void UnSelectAll() {
            // This functions is not implemented currently as not using.
        }

        public void Extended() {
            // This functions is not implemented currently as not using.
        }

        public void RemarkFlag() {
            // This functions is not implemented currently as not using.
        }
    }
}
