using System;
using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
/// <summary>
/// UserControl for editing channel parameters
/// </summary>
public class FocusReactiveChannelParamEditor : ChannelParamEditorBase, IChannelParamEditor, ITraceTestChannelParamEditorManip, IParamEditorUIManipulator, IItemizing, IMessaging, ITraceTestChannelParamEditorEvent, IParamEditorUIEvent
{
    /// <summary>Event For Menu EditSelectableState</summary>
    public event EditMenuChangeRequestEventHandler EditMenuChangeRequest{add{editMenuChangeRequest+=value;}remove{editMenuChangeRequest-=value;}}
    private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
    /// <summary>
    /// Creates a new instance of the FocusReactiveChannelParamEditor UserControl class, with default settings.
    /// </summary>
    public FocusReactiveChannelParamEditor()
    {
        //
        // Required for Windows Form Designer support
        //
        this.InitializeComponent();
        this.proxy = null;
        this.unitField.FocusedField.Coordinator.ValueChanged+=this.OnUnitChanged;
        this.unitField.FocusedField.Coordinator.ValueChanged+=this.SyncToUnitChange;
        this.vNameField.FocusedField.Coordinator.ValueChanged+=this.OnDataNameChanged;
        this.iNameField.FocusedField.Coordinator.ValueChanged+=this.OnDataNameChanged;
        this.modeField.FocusedField.Coordinator.ValueChanged+=this.OnModeChanged;
        this.functionField.FocusedField.Coordinator.ValueChanged+=this.OnFunctionChanged;
        this.setFocusCallbacks(this);
    }

    /// <summary>
    /// Creates a new instance of the FocusReactiveChannelParamEditor UserControl class, with default settings.
    /// </summary>
    /// <param name="proxy">
    /// ChannelParamProxy
    /// </param>
    public FocusReactiveChannelParamEditor(ChannelParamProxy proxy)
    {
        if (proxy == null)
        {
            throw (new ArgumentNullException());
        }

        //
        // Required for Windows Form Designer support
        //
        this.InitializeComponent();
        this.proxy = proxy;
        this.unitField.FocusedField.Coordinator.Proxy = this.proxy.UnitProxy;
        this.vNameField.FocusedField.Coordinator.Proxy = this.proxy.VNameProxy;
        this.iNameField.FocusedField.Coordinator.Proxy = this.proxy.INameProxy;
        this.modeField.FocusedField.Coordinator.Proxy = this.proxy.ModeProxy;
        this.functionField.FocusedField.Coordinator.Proxy = this.proxy.FunctionProxy;
        this.unitField.FocusedField.Coordinator.ValueChanged+=this.OnUnitChanged;
        this.unitField.FocusedField.Coordinator.ValueChanged+=this.SyncToUnitChange;
        this.vNameField.FocusedField.Coordinator.ValueChanged+=this.OnDataNameChanged;
        this.iNameField.FocusedField.Coordinator.ValueChanged+=this.OnDataNameChanged;
        this.modeField.FocusedField.Coordinator.ValueChanged+=this.OnModeChanged;
        this.functionField.FocusedField.Coordinator.ValueChanged+=this.OnFunctionChanged;
        this.setFocusCallbacks(this);
    }

    /// <summary>
    /// Menu state list
    /// </summary>
    private MenuStateList stateList = new MenuStateList();

    /// <summary>
    /// Whether this channel is selected.
    /// </summary>
    public override bool Selected{
        get{return this.selectedRadioButton.Checked;}
        set{this.selectedRadioButton.Checked = value;}
    }

    public FieldLocations FieldLocations
    {
        get
        {
            return new FieldLocations(this.unitField,
                                      this.vNameField,
                                      this.iNameField,
                                      this.modeField,
                                      this.functionField);
        }
    }

    /// <summary> Getter And Setter For ChannelParamProxy </summary>
    public ChannelParamProxy Proxy
    {
        get
        {
            return this.proxy;
        }
        set
        {
            if (value == null)
            {
                throw (new ArgumentNullException());
            }
            this.proxy = value;
            this.ConnectService();
        }
    }

    /// <summary>
    /// set itemizer
    /// </summary>
    /// <param name="itemizer">itemizer</param>
    public void SetItemizer(IItemizer itemizer)
    {
        this.unitField.FocusedField.Coordinator.Itemizer = itemizer;
        this.vNameField.FocusedField.Coordinator.Itemizer = itemizer;
        this.iNameField.FocusedField.Coordinator.Itemizer = itemizer;
        this.modeField.FocusedField.Coordinator.Itemizer = itemizer;
        this.functionField.FocusedField.Coordinator.Itemizer = itemizer;
    }

    /// <summary>
    /// set messenger
    /// </summary>
    /// <param name="messenger">messenger</param>
    public void SetMessenger(IMessenger messenger)
    {
        this.unitField.FocusedField.Coordinator.Messenger = messenger;
        this.vNameField.FocusedField.Coordinator.Messenger = messenger;
        this.iNameField.FocusedField.Coordinator.Messenger = messenger;
        this.modeField.FocusedField.Coordinator.Messenger = messenger;
        this.functionField.FocusedField.Coordinator.Messenger = messenger;
    }

    private MenuStateList.UserAccountState userAccountState;

    /// <summary>
    /// Set Edit Menu
    /// </summary>
    /// <param name="userState">User is operator/engineer</param>
    public void SetEditMenu(MenuStateList.UserAccountState userState)
    {
        userAccountState = userState;
        if (this.editMenuChangeRequest != null)
        {
            if (userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (this.unitField.FocusedField.Focused)
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                                   this.unitField.FocusedField);

                }

                if (this.vNameField.FocusedField.Focused)
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                                   this.vNameField.FocusedField);
                }

                if (this.iNameField.FocusedField.Focused)
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                                   this.iNameField.FocusedField);
                }

                if (this.modeField.FocusedField.Focused)
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                                   this.modeField.FocusedField);
                }

                if (this.functionField.FocusedField.Focused)
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                                   this.functionField.FocusedField);
                }
            }
            else
            {
                if (this.unitField.FocusedField.Focused)
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                                   this.unitField.FocusedField);

                }

                if (this.vNameField.FocusedField.Focused)
                {
                    changeMenu(this.stateList.MenuEditTextBoxSelectState,
                                    this.vNameField.FocusedField);
                }

                if (this.iNameField.FocusedField.Focused)
                {
                    changeMenu(this.stateList.MenuEditTextBoxSelectState,
                                    this.iNameField.FocusedField);
                }

                if (this.modeField.FocusedField.Focused)
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                                   this.modeField.FocusedField);
                }

                if (this.functionField.FocusedField.Focused)
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                                   this.functionField.FocusedField);
                }
            }
        }
    }

    private void ConnectService()
    {
        this.unitField.FocusedField.Coordinator.Proxy = this.proxy.UnitProxy;
        this.vNameField.FocusedField.Coordinator.Proxy = this.proxy.VNameProxy;
        this.iNameField.FocusedField.Coordinator.Proxy = this.proxy.INameProxy;
        this.modeField.FocusedField.Coordinator.Proxy = this.proxy.ModeProxy;
        this.functionField.FocusedField.Coordinator.Proxy = this.proxy.FunctionProxy;
    }

    private void SelectedClick(object sender, EventArgs args)
    {
        this.OnItemClicked(new ParamEditEventArgs(this));
    }

    private void EnterEditor(object sender, EventArgs args)
    {
        this.SuspendLayout();
        if (this.unitField != sender)
        {this.unitField.FocusReactive = FocusReactiveControl.FocusReactiveStyle.AlwaysFocusReactive;}
        if (this.vNameField != sender)
        {this.vNameField.FocusReactive = FocusReactiveControl.FocusReactiveStyle.AlwaysFocusReactive;}
        if (this.iNameField != sender)
        {this.iNameField.FocusReactive = FocusReactiveControl.FocusReactiveStyle.AlwaysFocusReactive;}
        if (this.modeField != sender)
        {this.modeField.FocusReactive = FocusReactiveControl.FocusReactiveStyle.AlwaysFocusReactive;}
        if (this.functionField != sender)
        {this.functionField.FocusReactive = FocusReactiveControl.FocusReactiveStyle.AlwaysFocusReactive;}
        this.ResumeLayout();
        this.OnItemClicked(new ParamEditEventArgs(this));
    }

    private void LeaveEditor(object sender, EventArgs args)
    {
        this.SuspendLayout();
        if (this.unitField != sender)
        {this.unitField.FocusReactive = FocusReactiveControl.FocusReactiveStyle.FocusLost;}
        if (this.vNameField != sender)
        {this.vNameField.FocusReactive = FocusReactiveControl.FocusReactiveStyle.FocusLost;}
        if (this.iNameField != sender)
        {this.iNameField.FocusReactive = FocusReactiveControl.FocusReactiveStyle.FocusLost;}
        if (this.modeField != sender)
        {this.modeField.FocusReactive = FocusReactiveControl.FocusReactiveStyle.FocusLost;}
        if (this.functionField != sender)
        {this.functionField.FocusReactive = FocusReactiveControl.FocusReactiveStyle.FocusLost;}
        this.ResumeLayout();
    }

    private void SyncToUnitChange(object sender, EventArgs args)
    {
        if (this.proxy == null) return;
        IDescriptorProxyManip manip = this.proxy.ModeProxy as IDescriptorProxyManip;
        if (manip == null) return;
        manip.AssertValueChange();
    }

    protected override void OnResize(EventArgs e)
    {
        base.OnResize(e);
        if (this.unitField != null &&
            this.vNameField != null &&
            this.iNameField != null &&
            this.modeField != null &&
            this.functionField!= null)
        {
            this.vNameField.FocusedField.Width = this.vNameField.UnfocusedLabel.Width = (this.Width -
                                                                                        this.vNameField.Left -
                                                                                        this.modeField.Width -
                                                                                        this.functionField.Width)/2;
            this.iNameField.Left = this.vNameField.Right;
            this.iNameField.FocusedField.Width = this.iNameField.UnfocusedLabel.Width = this.Width -
                                                                                        this.iNameField.Left-
                                                                                        this.modeField.Width -
                                                                                        this.functionField.Width;
            this.modeField.Left = this.iNameField.Right;
            this.functionField.Left = this.modeField.Right;
        }
    }

    /// <summary>
    /// Registers the focus callbacks on all child controls
    /// </summary>
    /// <param name="parent">This Control</param>
    private void setFocusCallbacks(Control parent)
    {
        foreach (Control control in parent.Controls)
        {
            if (control.Controls!=null)
            {
                this.setFocusCallbacks(control);
            }
            control.Enter+=this.gotFocus;
            control.Leave+=this.lostFocus;
        }
    }

    /// <summary>
    /// GotFocus Event Handler Method
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">EventArgs</param>
    private void gotFocus(object sender, System.EventArgs e)
    {
        if (sender is FocusReactiveIconicComboBoxDescriptorField)
        {
            FocusReactiveIconicComboBoxDescriptorField field = (FocusReactiveIconicComboBoxDescriptorField)sender;
            if (userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (this.unitField.Name.Equals(field.Name))
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                                this.unitField.FocusedField);
                }

                if (this.modeField.Name.Equals(field.Name))
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                                this.modeField.FocusedField);
                }

                if (this.functionField.Name.Equals(field.Name))
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                                this.functionField.FocusedField);
                }
            }
            else
            {
                if (this.unitField.Name.Equals(field.Name))
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                               this.unitField.FocusedField);
                }

                if (this.modeField.Name.Equals(field.Name))
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                               this.modeField.FocusedField);
                }

                if (this.functionField.Name.Equals(field.Name))
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                               this.functionField.FocusedField);
                }
            }
        }

        if (sender is FocusReactiveIconicTextBoxStringField)
        {
            FocusReactiveIconicTextBoxStringField field = (FocusReactiveIconicTextBoxStringField)sender;
            if (userAccountState == MenuStateList.UserAccountState.Operator)
            {
                if (this.iNameField.Name.Equals(field.Name))
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                               this.iNameField.FocusedField);
                }

                if (this.vNameField.Name.Equals(field.Name))
                {
                    changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                               this.vNameField.FocusedField);
                }
            }
            else
            {
                if (this.iNameField.Name.Equals(field.Name))
                {
                    changeMenu(this.stateList.MenuEditTextBoxSelectState,
                                   this.iNameField.FocusedField);
                }

                if (this.vNameField.Name.Equals(field.Name))
                {
                    changeMenu(this.stateList.MenuEditTextBoxSelectState,
                                   this.vNameField.FocusedField);
                }
            }
        }
    }

    /// <summary>
    /// This method LostFocus Event Handler
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">EventArgs</param>
    private void lostFocus(object sender, System.EventArgs e)
    {
        if (sender is FocusReactiveIconicComboBoxDescriptorField)
        {
            FocusReactiveIconicComboBoxDescriptorField field = (FocusReactiveIconicComboBoxDescriptorField)sender;
            if (this.unitField.Name.Equals(field.Name))
            {
                changeMenu(this.stateList.MenuEditInitState,
                               this.unitField.FocusedField);
            }

            if (this.modeField.Name.Equals(field.Name))
            {
                changeMenu(this.stateList.MenuEditInitState,
                               this.modeField.FocusedField);
            }

            if (this.functionField.Name.Equals(field.Name))
            {
                changeMenu(this.stateList.MenuEditInitState,
                               this.functionField.FocusedField);
            }
        }

        if (sender is FocusReactiveIconicTextBoxStringField)
        {
            FocusReactiveIconicTextBoxStringField field = (FocusReactiveIconicTextBoxStringField)sender;
            if (this.iNameField.Name.Equals(field.Name))
            {
                changeMenu(this.stateList.MenuEditInitState,
                               this.iNameField.FocusedField);
            }

            if (this.vNameField.Name.Equals(field.Name))
            {
                changeMenu(this.stateList.MenuEditInitState,
                               this.vNameField.FocusedField);
            }
        }
    }

    /// <summary>
    /// FocusReactiveChannelParamEditor Enter Event Handler
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">EventArgs</param>
    private void FocusReactiveChannelParamEditor_Enter(object sender, EventArgs e)
    {
        if (userAccountState == MenuStateList.UserAccountState.Operator)
        {
            if (this.unitField.FocusedField.Focused)
            {
                changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                               this.unitField.FocusedField);

            }

            if (this.vNameField.FocusedField.Focused)
            {
                changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                               this.vNameField.FocusedField);
            }

            if (this.iNameField.FocusedField.Focused)
            {
                changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                               this.iNameField.FocusedField);
            }

            if (this.modeField.FocusedField.Focused)
            {
                changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                               this.modeField.FocusedField);
            }

            if (this.functionField.FocusedField.Focused)
            {
                changeMenu(this.stateList.MenuEditVariousBoxSelectOperatorState,
                               this.functionField.FocusedField);
            }
        }
        else
        {
            if (this.unitField.FocusedField.Focused)
            {
                changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                               this.unitField.FocusedField);

            }

            if (this.vNameField.FocusedField.Focused)
            {
                changeMenu(this.stateList.MenuEditTextBoxSelectState,
                                this.vNameField.FocusedField);
            }

            if (this.iNameField.FocusedField.Focused)
            {
                changeMenu(this.stateList.MenuEditTextBoxSelectState,
                                this.iNameField.FocusedField);
            }

            if (this.modeField.FocusedField.Focused)
            {
                changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                               this.modeField.FocusedField);
            }

            if (this.functionField.FocusedField.Focused)
            {
                changeMenu(this.stateList.MenuEditVariousBoxSelectState,
                               this.functionField.FocusedField);
            }
        }
    }

    /// <summary>
    /// FocusReactiveChannelParamEditor Leave Event Handler
    /// </summary>
    /// <param name="sender">Sender</param>
    /// <param name="e">EventArgs</param>
    private void FocusReactiveChannelParamEditor_Leave(object sender, EventArgs e)
    {
        if (this.unitField.Focused)
        {
            changeMenu(this.stateList.MenuEditInitState,
                           this.unitField.FocusedField);
        }

        if (this.vNameField.Focused)
        {
            changeMenu(this.stateList.MenuEditInitState,
                           this.vNameField.FocusedField);
        }

        if (this.iNameField.Focused)
        {
            changeMenu(this.stateList.MenuEditInitState,
                           this.iNameField.FocusedField);
        }

        if (this.modeField.Focused)
        {
            changeMenu(this.stateList.MenuEditInitState,
                           this.modeField.FocusedField);
        }

        if (this.functionField.Focused)
        {
            changeMenu(this.stateList.MenuEditInitState,
                           this.functionField.FocusedField);
        }
    }

    /// <summary>
    /// ChangeMenuEvent Occurs
    /// </summary>
    /// <param name="list">MenuStateList</param>
    /// <param name="menu">Menu</param>
    private void changeMenu(int[] list, IEditMenu menu)
    {
        if (this.editMenuChangeRequest != null)
        {
            this.editMenuChangeRequest(list, menu);
        }
    }

    /// <summary>
    /// Clean up any resources being used.
    /// </summary>
    protected override void Dispose(bool disposing)
    {
        if (disposing)
        {
            if (this.components != null) this.components.Dispose();
        }
        base.Dispose(disposing);
    }

    #region Component Designer generated code
    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
        this.selectedRadioButton = new System.Windows.Forms.RadioButton();
        this.vNameField = new Agilent.B1500.GuiModels.FocusReactiveIconicTextBoxStringField();
        this.iNameField = new Agilent.B1500.GuiModels.FocusReactiveIconicTextBoxStringField();
        this.modeField = new Agilent.B1500.GuiModels.FocusReactiveIconicComboBoxDescriptorField();
        this.functionField = new Agilent.B1500.GuiModels.FocusReactiveIconicComboBoxDescriptorField();
        this.basePanel = new System.Windows.Forms.FlowLayoutPanel();
        this.unitField = new Agilent.B1500.GuiModels.FocusReactiveIconicComboBoxDescriptorField();
        this.basePanel.SuspendLayout();
        this.SuspendLayout();
        // 
        // selectedRadioButton
        // 
        this.selectedRadioButton.Anchor = System.Windows.Forms.AnchorStyles.Top;
        this.selectedRadioButton.CheckAlign = System.Drawing.ContentAlignment.MiddleCenter;
        this.selectedRadioButton.Font = new System.Drawing.Font("MS UI Gothic", 11.25F);
        this.selectedRadioButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
        this.selectedRadioButton.Location = new System.Drawing.Point(0, 0);
        this.selectedRadioButton.Margin = new System.Windows.Forms.Padding(0);
        this.selectedRadioButton.Name = "selectedRadioButton";
        this.selectedRadioButton.Size = new System.Drawing.Size(32, 22);
        this.selectedRadioButton.TabIndex = 1;
        this.selectedRadioButton.TabStop = true;
        this.selectedRadioButton.Click += new System.EventHandler(this.SelectedClick);
        // 
        // vNameField
        // 
        this.vNameField.AutoSize = true;
        this.vNameField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        // 
        // vNameField.FocusedField
        // 
        this.vNameField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.vNameField.FocusedField.Enabled = true;
        this.vNameField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.vNameField.FocusedField.Location = new System.Drawing.Point(-84, -22);
        this.vNameField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
        this.vNameField.FocusedField.Name = "TextBoxStringField";
        this.vNameField.FocusedField.ReadOnly = false;
        this.vNameField.FocusedField.Size = new System.Drawing.Size(84, 22);
        this.vNameField.FocusedField.TabIndex = 1;
        this.vNameField.Location = new System.Drawing.Point(136, 0);
        this.vNameField.Margin = new System.Windows.Forms.Padding(0);
        this.vNameField.Name = "vNameField";
        this.vNameField.Size = new System.Drawing.Size(84, 16);
        this.vNameField.TabIndex = 3;
        // 
        // vNameField.UnfocusedLabel
        // 
        this.vNameField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
        this.vNameField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.vNameField.UnfocusedLabel.ImageKey = "ScreenKeyboard";
        this.vNameField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
        this.vNameField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
        this.vNameField.UnfocusedLabel.Name = "unfocusedLabel";
        this.vNameField.UnfocusedLabel.Size = new System.Drawing.Size(84, 16);
        this.vNameField.UnfocusedLabel.TabIndex = 0;
        this.vNameField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.vNameField.UnfocusedLabel.TextIconMargin = 6;
        this.vNameField.Enter += new System.EventHandler(this.EnterEditor);
        this.vNameField.Leave += new System.EventHandler(this.LeaveEditor);
        // 
        // iNameField
        // 
        this.iNameField.AutoSize = true;
        this.iNameField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        // 
        // iNameField.FocusedField
        // 
        this.iNameField.FocusedField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
        this.iNameField.FocusedField.Enabled = true;
        this.iNameField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.iNameField.FocusedField.Location = new System.Drawing.Point(-84, -22);
        this.iNameField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
        this.iNameField.FocusedField.Name = "TextBoxStringField";
        this.iNameField.FocusedField.ReadOnly = false;
        this.iNameField.FocusedField.Size = new System.Drawing.Size(84, 22);
        this.iNameField.FocusedField.TabIndex = 1;
        this.iNameField.Location = new System.Drawing.Point(220, 0);
        this.iNameField.Margin = new System.Windows.Forms.Padding(0);
        this.iNameField.Name = "iNameField";
        this.iNameField.Size = new System.Drawing.Size(84, 16);
        this.iNameField.TabIndex = 4;
        // 
        // iNameField.UnfocusedLabel
        // 
        this.iNameField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
        this.iNameField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.iNameField.UnfocusedLabel.ImageKey = "ScreenKeyboard";
        this.iNameField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
        this.iNameField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
        this.iNameField.UnfocusedLabel.Name = "unfocusedLabel";
        this.iNameField.UnfocusedLabel.Size = new System.Drawing.Size(84, 16);
        this.iNameField.UnfocusedLabel.TabIndex = 0;
        this.iNameField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.iNameField.UnfocusedLabel.TextIconMargin = 6;
        this.iNameField.Enter += new System.EventHandler(this.EnterEditor);
        this.iNameField.Leave += new System.EventHandler(this.LeaveEditor);
        // 
        // modeField
        // 
        this.modeField.AutoSize = true;
        this.modeField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        // 
        // modeField.FocusedField
        // 
        this.modeField.FocusedField.DrawMode = System.Windows.Forms.DrawMode.Normal;
        this.modeField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.modeField.FocusedField.Items = new object[0];
        this.modeField.FocusedField.Location = new System.Drawing.Point(-88, -22);
        this.modeField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
        this.modeField.FocusedField.Name = "ComboBoxDescriptorField";
        this.modeField.FocusedField.SelectedIndex = -1;
        this.modeField.FocusedField.SelectionLength = 0;
        this.modeField.FocusedField.SelectionOnly = false;
        this.modeField.FocusedField.SelectionStart = 0;
        this.modeField.FocusedField.Size = new System.Drawing.Size(88, 22);
        this.modeField.FocusedField.TabIndex = 1;
        this.modeField.Location = new System.Drawing.Point(304, 0);
        this.modeField.Margin = new System.Windows.Forms.Padding(0);
        this.modeField.Name = "modeField";
        this.modeField.Size = new System.Drawing.Size(88, 16);
        this.modeField.TabIndex = 5;
        // 
        // modeField.UnfocusedLabel
        // 
        this.modeField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
        this.modeField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.modeField.UnfocusedLabel.ImageKey = "ComboBoxButtonIcon";
        this.modeField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
        this.modeField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
        this.modeField.UnfocusedLabel.Name = "unfocusedLabel";
        this.modeField.UnfocusedLabel.Size = new System.Drawing.Size(88, 16);
        this.modeField.UnfocusedLabel.TabIndex = 0;
        this.modeField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.modeField.UnfocusedLabel.TextIconMargin = 6;
        this.modeField.Enter += new System.EventHandler(this.EnterEditor);
        this.modeField.Leave += new System.EventHandler(this.LeaveEditor);
        // 
        // functionField
        // 
        this.functionField.AutoSize = true;
        this.functionField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        // 
        // functionField.FocusedField
        // 
        this.functionField.FocusedField.DrawMode = System.Windows.Forms.DrawMode.Normal;
        this.functionField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.functionField.FocusedField.Items = new object[0];
        this.functionField.FocusedField.Location = new System.Drawing.Point(-76, -22);
        this.functionField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
        this.functionField.FocusedField.Name = "ComboBoxDescriptorField";
        this.functionField.FocusedField.SelectedIndex = -1;
        this.functionField.FocusedField.SelectionLength = 0;
        this.functionField.FocusedField.SelectionOnly = false;
        this.functionField.FocusedField.SelectionStart = 0;
        this.functionField.FocusedField.Size = new System.Drawing.Size(76, 22);
        this.functionField.FocusedField.TabIndex = 1;
        this.functionField.Location = new System.Drawing.Point(392, 0);
        this.functionField.Margin = new System.Windows.Forms.Padding(0);
        this.functionField.Name = "functionField";
        this.functionField.Size = new System.Drawing.Size(76, 16);
        this.functionField.TabIndex = 6;
        // 
        // functionField.UnfocusedLabel
        // 
        this.functionField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
        this.functionField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.functionField.UnfocusedLabel.ImageKey = "ComboBoxButtonIcon";
        this.functionField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
        this.functionField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
        this.functionField.UnfocusedLabel.Name = "unfocusedLabel";
        this.functionField.UnfocusedLabel.Size = new System.Drawing.Size(76, 16);
        this.functionField.UnfocusedLabel.TabIndex = 0;
        this.functionField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.functionField.UnfocusedLabel.TextIconMargin = 6;
        this.functionField.Enter += new System.EventHandler(this.EnterEditor);
        this.functionField.Leave += new System.EventHandler(this.LeaveEditor);
        // 
        // basePanel
        // 
        this.basePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
        this.basePanel.Controls.Add(this.selectedRadioButton);
        this.basePanel.Controls.Add(this.unitField);
        this.basePanel.Controls.Add(this.vNameField);
        this.basePanel.Controls.Add(this.iNameField);
        this.basePanel.Controls.Add(this.modeField);
        this.basePanel.Controls.Add(this.functionField);
        this.basePanel.Location = new System.Drawing.Point(0, 0);
        this.basePanel.Margin = new System.Windows.Forms.Padding(0);
        this.basePanel.Name = "basePanel";
        this.basePanel.Size = new System.Drawing.Size(468, 22);
        this.basePanel.TabIndex = 19;
        this.basePanel.WrapContents = false;
        // 
        // unitField
        // 
        this.unitField.AutoSize = true;
        this.unitField.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
        // 
        // unitField.FocusedField
        // 
        this.unitField.FocusedField.DrawMode = System.Windows.Forms.DrawMode.Normal;
        this.unitField.FocusedField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.unitField.FocusedField.Items = new object[0];
        this.unitField.FocusedField.Location = new System.Drawing.Point(-104, -22);
        this.unitField.FocusedField.Margin = new System.Windows.Forms.Padding(0, 0, 0, 0);
        this.unitField.FocusedField.Name = "ComboBoxDescriptorField";
        this.unitField.FocusedField.SelectedIndex = -1;
        this.unitField.FocusedField.SelectionLength = 0;
        this.unitField.FocusedField.SelectionOnly = false;
        this.unitField.FocusedField.SelectionStart = 0;
        this.unitField.FocusedField.Size = new System.Drawing.Size(104, 22);
        this.unitField.FocusedField.TabIndex = 1;
        this.unitField.Location = new System.Drawing.Point(32, 0);
        this.unitField.Margin = new System.Windows.Forms.Padding(0);
        this.unitField.Name = "unitField";
        this.unitField.Size = new System.Drawing.Size(104, 16);
        this.unitField.TabIndex = 2;
        this.unitField.Enter += new System.EventHandler(this.EnterEditor);
        this.unitField.Leave += new System.EventHandler(this.LeaveEditor);
        // 
        // unitField.UnfocusedLabel
        // 
        this.unitField.UnfocusedLabel.BackColor = System.Drawing.SystemColors.Control;
        this.unitField.UnfocusedLabel.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        this.unitField.UnfocusedLabel.ImageKey = "ComboBoxButtonIcon";
        this.unitField.UnfocusedLabel.Location = new System.Drawing.Point(0, 0);
        this.unitField.UnfocusedLabel.Margin = new System.Windows.Forms.Padding(0);
        this.unitField.UnfocusedLabel.Name = "unfocusedLabel";
        this.unitField.UnfocusedLabel.Size = new System.Drawing.Size(104, 16);
        this.unitField.UnfocusedLabel.TabIndex = 0;
        this.unitField.UnfocusedLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
        this.unitField.UnfocusedLabel.TextIconMargin = 6;
        // 
        // FocusReactiveChannelParamEditor
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        this.Controls.Add(this.basePanel);
        this.Margin = new System.Windows.Forms.Padding(0);
        this.Name = "FocusReactiveChannelParamEditor";
        this.Size = new System.Drawing.Size(468, 22);
        this.Enter += new System.EventHandler(this.FocusReactiveChannelParamEditor_Enter);
        this.Leave += new System.EventHandler(this.FocusReactiveChannelParamEditor_Leave);
        this.basePanel.ResumeLayout(false);
        this.basePanel.PerformLayout();
        this.ResumeLayout(false);

    }
    #endregion

    #region defined data counstruction

    private ChannelParamProxy proxy;

    private System.ComponentModel.IContainer components;
    private System.Windows.Forms.RadioButton selectedRadioButton;
    private System.Windows.Forms.FlowLayoutPanel basePanel;
    private Agilent.B1500.GuiModels.FocusReactiveIconicTextBoxStringField vNameField;
    private Agilent.B1500.GuiModels.FocusReactiveIconicTextBoxStringField iNameField;
    private Agilent.B1500.GuiModels.FocusReactiveIconicComboBoxDescriptorField modeField;
    private Agilent.B1500.GuiModels.FocusReactiveIconicComboBoxDescriptorField functionField;
    private Agilent.B1500.GuiModels.FocusReactiveIconicComboBoxDescriptorField unitField;

    #endregion
}
}
