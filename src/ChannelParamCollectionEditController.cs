/*
 * Keeps a pane of channel editors in step with an SMU channel configuration and relays editor
 * events to outside subscribers. The pane's add, delete and sort buttons and the editors' change
 * events are handled here. Each structural edit applies the same index change to both the editor
 * collection and the configuration, so editor i always shows assignment i. When a unit, data name
 * or function changes in one editor, the other editors' proxies are told to assert a value change
 * before the controller re-raises the event. ChannelParamProxy wraps one assignment and exposes
 * its fields as lazily built proxies that read and write the assignment directly.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

using Agilent.B1500.InterOpModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest {
    /// <summary>
    /// Owns the wiring between one configuration, one pane and the pane's editor collection;
    /// Dispose must run to detach the handlers hooked in the constructor.
    /// </summary>
    public class ChannelParamCollectionEditController:ParamCollectionEditController, IItemizing, IMessaging {

        /// <summary>
        /// These private events back the public add/remove accessors below, and the constructor
        /// seeds each with a no-op Fallback so they can be invoked without a null check.
        /// </summary>
        private event ParamEditEventHandler onEditorUnitChanged;
        private event ParamEditEventHandler onEditorDataNameChanged;
        private event ParamEditEventHandler onEditorModeChanged;
        private event ParamEditEventHandler onEditorFunctionChanged;
        private event EventHandler onEditorsFluctuated;
        private event EventHandler channelFilled;
        private event EventHandler channelEmptied;

        /// <summary>
        /// The configuration and the editor collection are indexed in parallel; every insert,
        /// remove and move here touches both at the same index.
        /// </summary>
        private ISmuChannelConfiguration channelAssignments;
        private IChannelParamCollectionEditPane editorPane;
        private IChannelParamEditorCollection channelParamEditors;

        /// <summary>
        /// Guards against detaching handlers twice when Dispose is called more than once.
        /// </summary>
        private bool disposed;

        public ChannelParamCollectionEditController( ISmuChannelConfiguration channelAssignments, IChannelParamCollectionEditPane editorPane )
            : base( channelAssignments ) {
            this.channelAssignments = Typesafe.ThrowForNull( channelAssignments );
            this.editorPane = Typesafe.ThrowForNull( editorPane );

            // Add is offered only while at least one unit is still assignable; Delete, Up and Down
            // start off because nothing is selected yet.
            this.editorPane.Add_Enabled = channelAssignments.EnumerateAssignableUnits().Count > 0;
            this.editorPane.Delete_Enabled = false;
            this.editorPane.Up_Enabled = false;
            this.editorPane.Down_Enabled = false;
            this.editorPane.EnumerateAdditionalItems += pane_EnumerateAdditionalItems;
            this.editorPane.AddItem += pane_AddItem;
            this.editorPane.DeleteItem += pane_DeleteItem;
            this.editorPane.SortItem += pane_SortItem;

            // The collection is cast to several event and service interfaces here and later, so it
            // must implement them or the cast throws InvalidCastException.
            this.channelParamEditors = editorPane.Editors;
            ( (IParamEditorUIEvent)( this.channelParamEditors ) ).Item_Clicked += editors_Item_Clicked;
            ( (ITraceTestChannelParamEditorEvent)( this.channelParamEditors ) ).UnitChanged += editors_UnitChanged;
            ( (ITraceTestChannelParamEditorEvent)( this.channelParamEditors ) ).DataNameChanged += editors_DataNameChanged;
            ( (ITraceTestChannelParamEditorEvent)( this.channelParamEditors ) ).ModeChanged += editors_ModeChanged;
            ( (ITraceTestChannelParamEditorEvent)( this.channelParamEditors ) ).FunctionChanged += editors_FunctionChanged;

            // Fallback is added first, so removing every outside subscriber still leaves a
            // callable delegate.
            this.onEditorUnitChanged = Fallback;
            this.onEditorDataNameChanged = Fallback;
            this.onEditorModeChanged = Fallback;
            this.onEditorFunctionChanged = Fallback;
            this.onEditorsFluctuated = Fallback;
            this.channelFilled = Fallback;
            this.channelEmptied = Fallback;
        }

        /// <summary>
        /// Detaches only when disposing and only once; base.Dispose runs in every case.
        /// </summary>
        protected override void Dispose( bool disposing ) {

            if( disposing ) {
                if( !disposed ) {
                    this.editorPane.EnumerateAdditionalItems -= pane_EnumerateAdditionalItems;
                    this.editorPane.AddItem -= pane_AddItem;
                    this.editorPane.DeleteItem -= pane_DeleteItem;
                    this.editorPane.SortItem -= pane_SortItem;
                    ( (IParamEditorUIEvent)( this.channelParamEditors ) ).Item_Clicked -= editors_Item_Clicked;
                    ( (ITraceTestChannelParamEditorEvent)( this.channelParamEditors ) ).UnitChanged -= editors_UnitChanged;
                    ( ( ITraceTestChannelParamEditorEvent)( this.channelParamEditors ) ).DataNameChanged -= editors_DataNameChanged;
                    ( ( ITraceTestChannelParamEditorEvent )(this.channelParamEditors ) ).ModeChanged -= editors_ModeChanged;
                    ( (ITraceTestChannelParamEditorEvent)(this.channelParamEditors ) ).FunctionChanged -= editors_FunctionChanged;
                    disposed = true;
                }
            }
            base.Dispose( disposing );
        }

        /// <summary>
        /// Subscriptions go straight to the pane, so the handlers are raised by the pane, not by
        /// this controller.
        /// </summary>
        public event ConfigurationQueryEventHandler ConfigurationQueried {
            add {
                this.editorPane.ConfigurationQueried += value;
            }
            remove {
                this.editorPane.ConfigurationQueried -= value;
            }
        }

        public event ConfigurationEventHandler ConfigurationSelected {
            add {
                this.editorPane.ConfigurationSelected += value;
            }
            remove {
                this.editorPane.ConfigurationSelected -= value;
            }
        }

        /// <summary>
        /// Raised with this controller as sender, after the other editors' unit proxies have
        /// asserted a change.
        /// </summary>
        public event ParamEditEventHandler UnitChanged {
            add {
                this.onEditorUnitChanged += value;
            }
            remove {
                this.onEditorUnitChanged -= value;
            }
        }

        public event ParamEditEventHandler DataNameChanged {
            add {
                this.onEditorDataNameChanged += value;
            }
            remove {
                this.onEditorDataNameChanged -= value;
            }
        }

        public event ParamEditEventHandler ModeChanged {
            add {
                this.onEditorModeChanged += value;
            }
            remove {
                this.onEditorModeChanged -= value;
            }
        }

        public event ParamEditEventHandler FunctionChanged {
            add {
                this.onEditorFunctionChanged += value;
            }
            remove {
                this.onEditorFunctionChanged -= value;
            }
        }

        /// <summary>
        /// Raised after each add through AddItem and each remove through RemoveItem; editors
        /// trimmed by Refresh do not raise it.
        /// </summary>
        public event EventHandler EditorsFluctuated {
            add {
                this.onEditorsFluctuated += value;
            }
            remove {
                this.onEditorsFluctuated -= value;
            }
        }

        /// <summary>
        /// Raised when an add leaves exactly one editor, i.e. the list went from empty to filled.
        /// </summary>
        public event EventHandler ChannelFilled {
            add {
                this.channelFilled += value;
            }
            remove {
                this.channelFilled -= value;
            }
        }

        /// <summary>
        /// Raised only from RemoveItem when the last editor is removed; Refresh trimming to zero
        /// does not raise it.
        /// </summary>
        public event EventHandler ChannelEmptied {
            add {
                this.channelEmptied += value;
            }
            remove {
                this.channelEmptied -= value;
            }
        }

        /// <summary>
        /// Forwarded to the editor collection, which must implement IItemizing.
        /// </summary>
        public void SetItemizer( IItemizer itemizer ) {
            ( (IItemizing)( this.channelParamEditors ) ).SetItemizer( itemizer );
        }

        public void SetMessenger( IMessenger messenger ) {
            ( (IMessaging)( this.channelParamEditors ) ).SetMessenger( messenger );
        }

        /// <summary>
        /// Rebuilds from the configuration while reusing existing editors by index. Example: 3
        /// assignments and 5 editors give editors 0 to 2 fresh proxies, deselect them, then remove
        /// editors 4 and 3; with 5 assignments and 3 editors, two more are appended through
        /// AddItem, which raises EditorsFluctuated.
        /// </summary>
        public void Refresh() {
            int count = this.channelAssignments.Count;

            for( int i = 0 ; i < count ; i++ ) {
                ChannelParamProxy proxy = new ChannelParamProxy( this.channelAssignments[i] );
                if( i < this.channelParamEditors.Count ) {
                    IChannelParamEditor editor = this.channelParamEditors[i];
                    editor.Proxy = proxy;
                    editor.Selected = false;
                } else {
                    // This overload wraps an existing assignment and does not insert into the
                    // configuration, unlike the name overload.
                    AddItem( i, proxy );
                }
            }

            if( count < this.channelParamEditors.Count ) {
                // Removing from the end keeps the lower indices stable while trimming.
                for( int i = this.channelParamEditors.Count - 1 ; count <= i ; i-- ) {
                    this.channelParamEditors.RemoveAt( i );
                }
            }

            // Passing -1 means no selection, so only Add can remain enabled.
            UpdateButtonEnabled( -1 );
        }

        /// <summary>
        /// Turns the pane's configuration controls off until EndTrace turns them back on.
        /// </summary>
        public void BeginTrace() {
            this.editorPane.ConfigurationEnabled = false;
        }

        public void EndTrace() {
            this.editorPane.ConfigurationEnabled = true;
        }

        /// <summary>
        /// Collects the names of units still assignable, in the set's order, for the pane's add
        /// list.
        /// </summary>
        private string[] CreateAdditionalItemNames() {
            System.Collections.Generic.List<string> names = new System.Collections.Generic.List<string>();

            Agilent.B1500.DataModels.IDescriptorSet set = this.channelAssignments.EnumerateAssignableUnits();
            for( int i = 0 ; i < set.Count ; i++ ) {
                names.Add( set[i].Name );
            }
            return names.ToArray();
        }

        /// <summary>
        /// Inserts a new descriptor with that name into the configuration first, then builds an
        /// editor around the assignment returned for the same position.
        /// </summary>
        private int AddItem( int insertPosition, string name ) {
            return AddItem( insertPosition, new ChannelParamProxy( this.channelAssignments.Insert( insertPosition, new Agilent.B1500.DataModels.Descriptor( name ) ) ) );
        }

        /// <summary>
        /// Add appends the editor at the end and MoveTo shifts it to insertPosition, so the result
        /// is always insertPosition.
        /// </summary>
        private int AddItem( int insertPosition, ChannelParamProxy proxy ) {
            try {
                int last = this.channelParamEditors.Add( proxy );
                this.channelParamEditors.MoveTo( last, insertPosition );
                // Recomputed because the insert may have used up the last assignable unit.
                this.editorPane.Add_Enabled = this.channelAssignments.EnumerateAssignableUnits().Count > 0;
                return insertPosition;
            } finally {
                this.onEditorsFluctuated( this, EventArgs.Empty );
                if( this.channelParamEditors.Count == 1 ) {
                    this.channelFilled( this, EventArgs.Empty );
                }
            }
        }

        /// <summary>
        /// Removes the editor and the assignment at the same index to keep the two lists aligned.
        /// </summary>
        private void RemoveItem( int index ) {
            this.channelParamEditors.RemoveAt( index );
            this.channelAssignments.RemoveAt( index );
            this.onEditorsFluctuated( this, EventArgs.Empty );
            if( this.channelParamEditors.Count == 0 ) {
                this.channelEmptied( this, EventArgs.Empty );
            }
        }

        /// <summary>
        /// pos is the selected index, or -1 for none. Example with 3 editors: pos 0 enables Delete
        /// and Down only; pos 2 enables Delete and Up; with 1 editor at pos 0, only Delete (and
        /// possibly Add) stay enabled.
        /// </summary>
        private void UpdateButtonEnabled( int pos ) {
            this.editorPane.Add_Enabled = this.channelAssignments.EnumerateAssignableUnits().Count > 0;
            this.editorPane.Delete_Enabled = pos >= 0;
            this.editorPane.Up_Enabled = ( 1 <= pos && !( this.channelParamEditors.Count < 2 ) );
            this.editorPane.Down_Enabled = ( pos >= 0 && pos < this.channelParamEditors.Count - 1 && !( this.channelParamEditors.Count < 2 ) );
        }

        /// <summary>
        /// The editor that raised the change is skipped by reference, so only the other editors'
        /// unit proxies assert a change.
        /// </summary>
        private void UpdateUnitOfEditors( IParamEditorUI sender ) {
            foreach( IChannelParamEditor editor in this.channelParamEditors ) {
                if( editor != sender ) {
                    ( (IDescriptorProxyManip)editor.Proxy.UnitProxy ).AssertValueChange();
                }
            }
        }

        /// <summary>
        /// Both the current and voltage name proxies of each other editor assert a change.
        /// </summary>
        private void UpdateDataNameOfEditors( IParamEditorUI sender ) {
            foreach( IChannelParamEditor editor in this.channelParamEditors ) {
                if( editor != sender ) {
                    ( (IStringProxyManip)editor.Proxy.INameProxy ).AssertValueChange();
                    ( (IStringProxyManip)editor.Proxy.VNameProxy ).AssertValueChange();
                }
            }
        }

        private void UpdateFunctionOfEditors( IParamEditorUI sender ) {
            foreach( IChannelParamEditor editor in this.channelParamEditors ) {
                if( editor != sender ) {
                    ( (IDescriptorProxyManip)editor.Proxy.FunctionProxy ).AssertValueChange();
                }
            }
        }

        /// <summary>
        /// Answers the pane's request for the names it may offer in its add list.
        /// </summary>
        private void pane_EnumerateAdditionalItems( object sender, EnumerateAdditionalItemsEventArgs args ) {
            args.ItemNames = CreateAdditionalItemNames();
        }

        /// <summary>
        /// Inserts at the first selected index, or otherwise at the last index. Example: 4 editors
        /// and no selection give pos 3, so the new editor lands at 3 and the former last moves to
        /// 4; an empty list gives pos 0.
        /// </summary>
        private void pane_AddItem( object sender, AdditionalItemSelectedEventArgs target ) {
            int[] indices = this.channelParamEditors.SelectedIndices;
            int pos = 0 < this.channelParamEditors.Count ? this.channelParamEditors.Count - 1 : 0;
            if( 0 < indices.Length ) {
                pos = indices[0];
            }
            int insertPos = AddItem( pos, target.SelectedItemName );
            // The new editor takes focus and the buttons are set as if it were selected.
            this.channelParamEditors[insertPos].Focus();
            UpdateButtonEnabled( insertPos );
        }

        /// <summary>
        /// Relies on a selection being present, since indices[0] is read without a length check.
        /// </summary>
        private void pane_DeleteItem( object sender, ParamEditEventArgs target ) {
            int[] indices = this.channelParamEditors.SelectedIndices;
            int pos = indices[0];
            // Focus moves to the previous editor, or to the next one when the first is deleted,
            // before the removal happens.
            if( 0 < pos ) {
                this.channelParamEditors[pos - 1].Focus();
            }
            if( pos == 0 && 1 < this.channelParamEditors.Count ) {
                this.channelParamEditors[pos + 1].Focus();
            }
            RemoveItem( pos );
            // After deleting index 0 with editors left, index 0 (the former next editor) is
            // treated as selected; otherwise pos - 1. Example: deleting the only editor gives -1.
            UpdateButtonEnabled( pos == 0 && 0 < this.channelParamEditors.Count ? pos : pos - 1 );
        }

        /// <summary>
        /// Returns when nothing is selected. Direction 1 moves up; any other value moves down.
        /// </summary>
        private void pane_SortItem( object sender, ParamEditSortEventArgs target ) {
            int[] indices = this.channelParamEditors.SelectedIndices;
            if( indices.Length < 1 ) {
                return;
            }
            int pos = indices[0];
            if( target.Direction == 1 ) {
                // Moves the editor and the assignment identically so their indices stay matched.
                this.channelParamEditors.MoveTo( pos, pos - 1 );
                this.channelAssignments.Move( pos, pos - 1 );
                UpdateButtonEnabled( pos - 1 );
            } else {
                this.channelParamEditors.MoveTo( pos, pos + 1 );
                this.channelAssignments.Move( pos, pos + 1 );
                // When the moved editor ends at the last index, focus goes to the collection
                // control itself. Example: 3 editors, moving index 1 down lands at 2, which equals
                // Count - 1.
                if( pos + 1 < 0 || this.channelParamEditors.Count - 1 <= pos + 1 || this.channelParamEditors.Count < 2 ) {
                    ( (Control)this.channelParamEditors ).Focus();
                }
                UpdateButtonEnabled( pos + 1 );
            }
        }

        /// <summary>
        /// Sets the button state for the clicked editor's index; an index of -1 turns Delete, Up
        /// and Down off.
        /// </summary>
        private void editors_Item_Clicked( object sender, ParamEditEventArgs target ) {
            int pos = this.channelParamEditors.IndexOf( target.Target );
            UpdateButtonEnabled( pos );
        }

        /// <summary>
        /// Refreshes the other editors before outside subscribers are told.
        /// </summary>
        private void editors_UnitChanged( object sender, ParamEditEventArgs target ) {
            UpdateUnitOfEditors( target.Target );
            this.onEditorUnitChanged( this, target );
        }

        private void editors_DataNameChanged( object sender, ParamEditEventArgs target ) {
            UpdateDataNameOfEditors( target.Target );
            this.onEditorDataNameChanged( this, target );
        }

        /// <summary>
        /// Mode changes are relayed without touching the other editors.
        /// </summary>
        private void editors_ModeChanged( object sender, ParamEditEventArgs target ) {
            this.onEditorModeChanged( this, target );
        }

        private void editors_FunctionChanged( object sender, ParamEditEventArgs target ) {
            UpdateFunctionOfEditors( target.Target );
            this.onEditorFunctionChanged( this, target );
        }

        /// <summary>
        /// No-op overloads matching the two delegate types; used only as the initial value of each
        /// private event.
        /// </summary>
        static void Fallback( object sender, ParamEditEventArgs args ) {
        }

        static void Fallback( object sender, EventArgs args ) {
        }
        
    }

    /// <summary>
    /// Adapts one channel assignment to the editor proxy model; each proxy's getter and setter
    /// delegates read and write the assignment directly rather than a copy.
    /// </summary>
    public class ChannelParamProxy:ParamProxy {

        private ISmuChannelAssignment assignment;
        private DescriptorProxy unitProxy;
        private StringProxy vNameProxy;
        private StringProxy iNameProxy;
        private DescriptorProxy modeProxy;
        private DescriptorProxy functionProxy;

        /// <summary>
        /// Throws ArgumentNullException for null, but only after the base constructor has already
        /// received the argument.
        /// </summary>
        public ChannelParamProxy( ISmuChannelAssignment assignment )
            : base( assignment ) {

            if ( assignment == null ) {
                throw new ArgumentNullException();
            }
            this.assignment = assignment;

            // Each proxy starts null and is built on first access by its property.
            this.unitProxy = null;
            this.vNameProxy = null;
            this.iNameProxy = null;
            this.modeProxy = null;
            this.functionProxy = null;
        }

        /// <summary>
        /// Built once and cached, so every caller gets the same proxy instance; GetUnitValues
        /// supplies the list of choices.
        /// </summary>
        public IDescriptorProxy UnitProxy {
            get {
                if ( this.unitProxy != null ) {
                    return this.unitProxy;
                }
                return this.unitProxy = new DescriptorProxy( SetUnitValue, GetUnitValue, null, null, GetUnitValues );
            }
        }

        public IStringProxy VNameProxy {
            get {
                if ( this.vNameProxy != null ) {
                    return this.vNameProxy;
                }
                // The voltage name proxy lists its choices from the assignment's VNames.
                return this.vNameProxy = new StringProxy( SetVNameValue, GetVNameValue, null, null, GetVNameValues );
            }
        }

        public IStringProxy INameProxy {
            get {
                if ( this.iNameProxy != null ) {
                    return this.iNameProxy;
                }
                return this.iNameProxy = new StringProxy( SetINameValue, GetINameValue, null, null, GetINameValues );
            }
        }

        public IDescriptorProxy ModeProxy {
            get {
                if ( this.modeProxy != null ) {
                    return this.modeProxy;
                }
                // The choices come from the assignment's Modes set.
                return this.modeProxy = new DescriptorProxy( SetModeValue, GetModeValue, null, null, EnumerateModes );
            }
        }

        public IDescriptorProxy FunctionProxy {
            get {
                if ( this.functionProxy != null ) {
                    return this.functionProxy;
                }
                // The choices come from the assignment's Functions set.
                return this.functionProxy = new DescriptorProxy( SetFunctionValue, GetFunctionValue, null, null, EnumerateFunctions );
            }
        }

        private Agilent.B1500.DataModels.IDescriptor GetUnitValue() {
            return this.assignment.Unit;
        }

        private void SetUnitValue( Agilent.B1500.DataModels.IDescriptor value ) {
            this.assignment.Unit = value;
        }

        /// <summary>
        /// Returns the assignment's Units set as the choices for the unit proxy.
        /// </summary>
        private Agilent.B1500.DataModels.IDescriptorSet GetUnitValues() {
            return this.assignment.Units;
        }

        private void SetVNameValue( string value ) {
            this.assignment.VName = value;
        }

        private string GetVNameValue() {
            return this.assignment.VName;
        }

        private string[] GetVNameValues() {
            return this.assignment.VNames;
        }

        private void SetINameValue( string value ) {
            this.assignment.IName = value;
        }

        private string GetINameValue() {
            return this.assignment.IName;
        }

        private string[] GetINameValues() {
            return this.assignment.INames;
        }

        /// <summary>
        /// Writes through to the assignment; any validation is left to the assignment.
        /// </summary>
        private void SetModeValue( Agilent.B1500.DataModels.IDescriptor value ) {
            this.assignment.Mode = value;
        }

        private Agilent.B1500.DataModels.IDescriptor GetModeValue() {
            return this.assignment.Mode;
        }

        private Agilent.B1500.DataModels.IDescriptorSet EnumerateModes() {
            return this.assignment.Modes;
        }

        private void SetFunctionValue( Agilent.B1500.DataModels.IDescriptor value ) {
            this.assignment.Function = value;
        }

        private Agilent.B1500.DataModels.IDescriptor GetFunctionValue() {
            return this.assignment.Function;
        }

        /// <summary>
        /// Returns the assignment's Functions set as the function proxy's choice list.
        /// </summary>
        private Agilent.B1500.DataModels.IDescriptorSet EnumerateFunctions() {
            return this.assignment.Functions;
        }
    }
}
