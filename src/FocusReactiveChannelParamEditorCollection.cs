/*
 * Shows channel parameter editors in one scrolling top-down column, creating one editor for each
 * ChannelParamProxy passed to Add. The panel keeps an itemizer, a messenger and a user account
 * state, and hands them to every current editor and to each editor created later. A click on an
 * editor makes it the only selected one and is then passed on. Edit-menu requests and unit, data
 * name, mode and function changes from child editors are also passed on; the change events are
 * hooked when a child is added and unhooked when it is removed. Editor widths follow the panel
 * width minus the scroll bar, with a fixed minimum.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using UserAccountState = Agilent.B1500.GuiModels.MenuStateList.UserAccountState;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public partial class FocusReactiveChannelParamEditorCollection : System.Windows.Forms.FlowLayoutPanel,
        IChannelParamEditorCollection, IParamEditorCollectionUI, IEnumerable,
        ITraceTestChannelParamEditorEvent, IParamEditorUIEvent, IItemizing, IMessaging
    {
        #region Constants
        // client area of FocusReactiveChannelParamEditorCollection cannot be smaller than size of defaultEditorSize (468)
        // due to this constraint, result monitor's client area (defaultEditorSize + marginOfScrollBar) won't be smaller than this constant size.
        private readonly int defaultEditorSize = 468;
        // width of CE6 scroll bar
        private readonly int marginOfScrollBar = 24;
        #endregion

        #region Interface Data - Method
        // IItemizing
        private IItemizer itemizer = new ItemizerBase(); // to prevent NULL reference
        // IMessaging
        private IMessenger messenger = new MessageDialog(); // to prevent NULL reference

        // onEditorAdded
        private event ParamEditEventHandler onEditorAdded = new ParamEditEventHandler(Fallback);

        // onItemClicked
        private event ParamEditEventHandler onItemClicked = new ParamEditEventHandler(Fallback);

        /// <summary>
        /// Unlike the other events this one has no Fallback handler, so it stays null until someone
        /// subscribes. Every use checks it for null first, and it also decides whether SetEditMenu
        /// reaches existing editors.
        /// </summary>
        private event EditMenuChangeRequestEventHandler editMenuChangeRequest;

        /// <summary>
        /// Kept so that editors created later by Add get the same edit menu state as those already
        /// present.
        /// </summary>
        private UserAccountState userAccountState;
        #endregion

        /// <summary>
        /// Top-down flow without wrapping gives a single vertical column, and AutoScroll supplies
        /// the vertical scroll bar.
        /// </summary>
        public FocusReactiveChannelParamEditorCollection()
        {
            InitializeComponent();
            this.AutoScroll = true;
            this.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.WrapContents = false;
            // These handlers attach and detach the per-editor change events as children come and
            // go.
            this.ControlAdded += new System.Windows.Forms.ControlEventHandler(ChannelParamEditorCollectionBase_ControlAdded);
            this.ControlRemoved += new System.Windows.Forms.ControlEventHandler(ChannelParamEditorCollectionBase_ControlRemoved);
        }

        #region Interface Event - Method
        /// <summary>
        /// The backing delegate starts with Fallback, so raising it never meets null even with no
        /// subscribers.
        /// </summary>
        public event ParamEditEventHandler EditorAdded
        {
            add { onEditorAdded += value; }
            remove { onEditorAdded -= value; }
        }

        public event ParamEditEventHandler Item_Clicked
        {
            add { onItemClicked += value; }
            remove { onItemClicked -= value; }
        }

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
        {
            add { editMenuChangeRequest += value; }
            remove { editMenuChangeRequest -= value; }
        }
        #endregion

        #region Interface Property
        /// <summary>
        /// Casts the child control at index; an out-of-range index or a child that is not an
        /// IChannelParamEditor throws.
        /// </summary>
        public IChannelParamEditor this[int index]
        {
            get { return (IChannelParamEditor)this.Controls[index]; }
        }

        IChannelParamEditor IChannelParamEditorCollection.this[int index]
        {
            get { return (IChannelParamEditor)this.Controls[index]; }
        }

        IParamEditorUI IParamEditorCollectionUI.this[int index]
        {
            get { return (IParamEditorUI)this.Controls[index]; }
        }

        /// <summary>
        /// Gathers the Controls positions of children whose Selected is true and skips children
        /// that are not IParamEditorUI. For example, three editors with the second and third
        /// selected give {1, 2}; an empty panel gives an empty array.
        /// </summary>
        public int[] SelectedIndices
        {
            get
            {
                List<int> list = new List<int>();

                for(int i = 0; i < this.Controls.Count; i++)
                {
                    IParamEditorUI editor = this.Controls[i] as IParamEditorUI;

                    if(editor != null)
                    {
                        if(editor.Selected)
                            list.Add(i);
                    }
                }
                return list.ToArray();
            }
        }
        #endregion

        #region Interface Method
        /// <summary>
        /// A null proxy throws ArgumentNullException, and a proxy that is not a ChannelParamProxy
        /// throws ArgumentException.
        /// </summary>
        public int Add(ParamProxy proxy)
        {
            if(proxy == null)
            {
                throw new ArgumentNullException();
            }

            ChannelParamProxy proxyItem = proxy as ChannelParamProxy;

            if(proxyItem == null)
            {
                throw new ArgumentException();
            }

            FocusReactiveChannelParamEditor editor = new FocusReactiveChannelParamEditor(proxyItem);
            // The editor receives the current shared itemizer, messenger and menu state before it
            // joins the panel.
            editor.SetItemizer(this.itemizer);
            editor.SetMessenger(this.messenger);
            editor.SetEditMenu(this.userAccountState);
            editor.Item_Clicked += new ParamEditEventHandler(editor_Item_Clicked);
            editor.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(editor_EditMenuChangeRequest);
            // Example: a panel width of 600 gives 600 - 24 = 576. A width of 480 gives 456, which
            // is below 468, so the editor gets 468.
            editor.Width = this.Width - marginOfScrollBar >= defaultEditorSize ? this.Width - marginOfScrollBar : defaultEditorSize;
            // Adding runs OnControlAdded, which raises EditorAdded, and the ControlAdded handler,
            // which hooks the change events. The returned Index is read only after this point.
            this.Controls.Add(editor);

            return editor.Index;
        }

        /// <summary>
        /// The state is always stored for later Add calls. It is pushed to existing editors only
        /// when EditMenuChangeRequest has a subscriber. The foreach casts every child to
        /// FocusReactiveChannelParamEditor.
        /// </summary>
        public void SetEditMenu(UserAccountState userState)
        {
            this.userAccountState = userState;

            if(editMenuChangeRequest != null)
            {
                foreach (FocusReactiveChannelParamEditor item in this.Controls)
                {
                    item.SetEditMenu(this.userAccountState);
                }
            }
        }

        /// <summary>
        /// In flow layout panel, horizontal scroll bar won't appear. This method expanding size of editors horizontally

        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            // Applies the same width rule as Add to every child, so editors fill the panel but
            // never shrink below the minimum.
            foreach(FocusReactiveChannelParamEditor item in this.Controls)
            {
                item.Width = this.Width - marginOfScrollBar >= defaultEditorSize ? this.Width - marginOfScrollBar : defaultEditorSize;
            }

            base.OnResize(e);
        }

        /// <summary>
        /// Removal raises ControlRemoved, whose handler unhooks the editor's change events.
        /// </summary>
        public void Remove(IParamEditorUI gui)
        {
            this.Controls.Remove(gui.Control);
        }

        public void RemoveAt(int index)
        {
            this.Controls.RemoveAt(index);
        }


        //Sets the control-child control's position(TabIndex) in the z-order.
        public void MoveTo(int source, int destination)
        {
            // SetChildIndex moves the source control to destination and shifts the controls in
            // between by one.
            this.Controls.SetChildIndex(this.Controls[source], destination);
            // need to reindex tabIdex because form can be changed as a result of calling SetChildIndex
            for (int i = 0; i < this.Controls.Count; i++)
            {
                // Only FocusReactiveChannelParamEditor children get their TabIndex reset to their
                // new position.
                if (this.Controls[i] is FocusReactiveChannelParamEditor)
                {
                    IParamEditorUI control = this.Controls[i] as IParamEditorUI;
                    if (control != null)
                        control.Control.TabIndex = i;
                }
            }
            //if control is located beyond vertical length of panel, put it in vertical center by moving scroll bar
            if (this.Controls[destination].Location.Y > this.Height
                ||
                this.Controls[destination].Location.Y < 0)
            {
                // The AutoScrollPosition getter returns negative offsets, but the setter takes
                // positive ones, so both values are negated. Location.Y is measured from the
                // visible top. Example: scrolled 100 down (getter -100) with the control at Y =
                // -50 gives 100 + (-50) = 50, which places the control's top at the panel's top.
                this.AutoScrollPosition = new System.Drawing.Point(
                                                -this.AutoScrollPosition.X,
                                                -this.AutoScrollPosition.Y + this.Controls[destination].Location.Y
                                                );
            }
        }

        /// <summary>
        /// Counts every child control, not only editors.
        /// </summary>
        public int Count
        {
            get { return this.Controls.Count; }
        }

        /// <summary>
        /// Looks up the editor's underlying Control. ControlCollection returns -1 when it is not a
        /// child.
        /// </summary>
        public int IndexOf(IParamEditorUI gui)
        {
            return this.Controls.IndexOf(gui.Control);
        }

        public bool Contains(IParamEditorUI gui)
        {
            return this.Controls.Contains(gui.Control);
        }

        /// <summary>
        /// Enumerates the raw child controls.
        /// </summary>
        public IEnumerator GetEnumerator()
        {
            return this.Controls.GetEnumerator();
        }
        #endregion

        #region Interface Definition - Method
        /// <summary>
        /// A null itemizer is ignored and the previous one kept. Otherwise it is stored for future
        /// editors and pushed to each existing one.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            if(itemizer == null)
            {
                return;
            }

            this.itemizer = itemizer;

            foreach(FocusReactiveChannelParamEditor editor in this.Controls)
            {
                editor.SetItemizer(this.itemizer);
            }
        }

        /// <summary>
        /// Same pattern as SetItemizer: null is ignored, and otherwise the messenger is stored and
        /// given to every current editor.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            if(messenger == null)
            {
                return;
            }

            this.messenger = messenger;

            foreach(FocusReactiveChannelParamEditor editor in this.Controls)
            {
                editor.SetMessenger(this.messenger);
            }
        }
        #endregion

        #region Override
        /// <summary>
        /// A child that is not an IParamEditorUI throws before base runs, so the ControlAdded
        /// handlers and EditorAdded are skipped for it.
        /// </summary>
        protected override void OnControlAdded(System.Windows.Forms.ControlEventArgs args)
        {
            IParamEditorUI editor = args.Control as IParamEditorUI;

            if(editor == null)
            {
                throw new ArgumentException();
            }

            // The base call raises ControlAdded, which runs
            // ChannelParamEditorCollectionBase_ControlAdded before EditorAdded fires.
            base.OnControlAdded(args);

            this.onEditorAdded(this, new ParamEditEventArgs(editor));
        }
        #endregion

        #region Event Handler
        /// <summary>
        /// Makes selection exclusive: each editor is selected only if it is the sender. The
        /// original event args are then passed on with the panel as sender.
        /// </summary>
        private void editor_Item_Clicked(object sender, ParamEditEventArgs target)
        {
            foreach(FocusReactiveChannelParamEditor editor in this.Controls)
            {
                editor.Selected = editor.Equals(sender);
            }

            this.onItemClicked(this, target);
        }

        /// <summary>
        /// Forwards the editor's request unchanged; nothing happens when no one has subscribed.
        /// </summary>
        private void editor_EditMenuChangeRequest(int[] list, IEditMenu menu)
        {
            if (editMenuChangeRequest != null)
                editMenuChangeRequest(list, menu);
        }
        #endregion

        #region Dispose
        /// <summary>
        /// Disposes the designer container, then lets the base panel dispose its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if(disposing && (components != null))
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }
        #endregion

        #region Test Method : GUI/Others
        /// <summary>
        /// Only IChannelParamEditor children have their change events hooked.
        /// </summary>
        private void ChannelParamEditorCollectionBase_ControlAdded(object sender, System.Windows.Forms.ControlEventArgs args)
        {
            IChannelParamEditor editor = args.Control as IChannelParamEditor;

            if(editor != null)
            {
                editor.UnitChanged += new ParamEditEventHandler(editor_UnitChanged);
                editor.DataNameChanged += new ParamEditEventHandler(editor_DataNameChanged);
                editor.ModeChanged += new ParamEditEventHandler(editor_ModeChanged);
                editor.FunctionChanged += new ParamEditEventHandler(editor_FunctionChanged);
            }
        }

        /// <summary>
        /// Removing a newly created delegate works because delegates compare equal by target and
        /// method.
        /// </summary>
        private void ChannelParamEditorCollectionBase_ControlRemoved(object sender, System.Windows.Forms.ControlEventArgs args)
        {
            IChannelParamEditor editor = args.Control as IChannelParamEditor;

            if(editor != null)
            {
                editor.UnitChanged -= new ParamEditEventHandler(editor_UnitChanged);
                editor.DataNameChanged -= new ParamEditEventHandler(editor_DataNameChanged);
                editor.ModeChanged -= new ParamEditEventHandler(editor_ModeChanged);
                editor.FunctionChanged -= new ParamEditEventHandler(editor_FunctionChanged);
            }
        }

        #region Test Event
        /// <summary>
        /// Each change event starts with the no-op Fallback, so its forwarding handler can raise it
        /// without a null check.
        /// </summary>
        private event ParamEditEventHandler onUnitChanged = new ParamEditEventHandler(Fallback);

        private event ParamEditEventHandler onDataNameChanged = new ParamEditEventHandler(Fallback);

        private event ParamEditEventHandler onModeChanged = new ParamEditEventHandler(Fallback);

        private event ParamEditEventHandler onFunctionChanged = new ParamEditEventHandler(Fallback);


        public event ParamEditEventHandler UnitChanged
        {
            add { onUnitChanged += value; }
            remove { onUnitChanged -= value; }
        }

        public event ParamEditEventHandler DataNameChanged
        {
            add { onDataNameChanged += value; }
            remove { onDataNameChanged -= value; }
        }

        public event ParamEditEventHandler ModeChanged
        {
            add { onModeChanged += value; }
            remove { onModeChanged -= value; }
        }

        public event ParamEditEventHandler FunctionChanged
        {
            add { onFunctionChanged += value; }
            remove { onFunctionChanged -= value; }
        }
        #endregion

        #region Test Event Handler
        /// <summary>
        /// Passes the child's unit change on with the panel as sender and the original args.
        /// </summary>
        private void editor_UnitChanged(object sender, ParamEditEventArgs target)
        {

            this.onUnitChanged(this, target);
        }

        private void editor_DataNameChanged(object sender, ParamEditEventArgs target)
        {

            this.onDataNameChanged(this, target);
        }
        private void editor_ModeChanged(object sender, ParamEditEventArgs target)
        {

            this.onModeChanged(this, target);
        }
        private void editor_FunctionChanged(object sender, ParamEditEventArgs target)
        {

            this.onFunctionChanged(this, target);
        }
        #endregion

        #region Test Fallback
        /// <summary>
        /// Shared no-op handler that keeps the private events non-null.
        /// </summary>
        static void Fallback(object sender, ParamEditEventArgs args)
        {
            // do nothing.
        }
        #endregion
        #endregion

    }
}
