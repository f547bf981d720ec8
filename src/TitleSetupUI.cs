/*
 * Shows a one-line setup header: a name label with an information button on the left and an
 * editable title field on the right. As focus moves among its parts, it reports edit-menu states
 * through EditMenuChangeRequest. The title field gets the read-only or text-box state depending on
 * the account state stored by SetEditMenu, the button gets the button-select state, and leaving
 * gives the init state. Both the information button click and IEditMenu.Select raise
 * InformationButtonClicked. Focus handlers are attached to the child controls after
 * InitializeComponent creates them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// タイトルセットアップのユーザインターフェース
	/// </summary>
	public class TitleSetupUI : UserControl, ITitleSetupUI, IEditMenu
	{
		private IContainer components;
		private Panel basePanel;
		private Panel namePanel;
		private TextBoxStringField titleField;
		private Label titleLabel;
		private Panel titlePanel;
		private Button informationButton;
		private LabelStringField nameLabel;
		private EventHandler infoButtonClicked;
		private event EditMenuChangeRequestEventHandler editMenuChangeRequest;
        /// <summary>
        /// Supplies the state objects passed to every EditMenuChangeRequest handler.
        /// </summary>
        private MenuStateList stateList = new MenuStateList();
        /// <summary>
        /// Holds the value last given to SetEditMenu; until then it keeps the enum's default.
        /// gotFocus, TitleSetupUI_Enter and SetEditMenu compare it against ReadOnly.
        /// </summary>
        private MenuStateList.UserAccountState userAccountState;

		/// <summary>
		/// TitleSetupUIクラスの新しいインスタンスを初期化
		/// </summary>
		public TitleSetupUI()
		{
            InitializeComponent();
            // Must follow InitializeComponent, because it walks the controls created there; a
            // control added later gets no Enter or Leave handler.
            setFocusCallbacks(this);
		}

		/// <summary>
		/// [異常型]情報ダイアログボタンが押されると発生。
		/// </summary>
		public event EventHandler InformationButtonClicked
		{
			// Handlers gathered here are invoked by both informationButton_Click and
			// IEditMenu.Select.
			add
			{
				infoButtonClicked += value;
			}
			remove
			{
				infoButtonClicked -= value;
			}
		}

		/// <summary>
		/// [インターフェース要件]編集メニュー変更要求。
		/// </summary>
		public event EditMenuChangeRequestEventHandler EditMenuChangeRequest
		{
			// Every raise point in this class checks the backing event for null, so with no
			// subscriber nothing is reported.
			add
			{
				editMenuChangeRequest += value;
			}

			remove
			{
				editMenuChangeRequest -= value;
			}
		}

		/// <summary>
		/// 名前フィールドコーディネーターを取得。
		/// </summary>
		public IStringLabelFieldCoordinator NameFieldCoordinator
		{
			get
			{
				// The label's coordinator is exposed rather than the label itself, so callers
				// drive the name text through it.
				return nameLabel.Coordinator;
			}
		}

		/// <summary>
		/// タイトルフィールドコーディネーターを取得。
		/// </summary>
		public IStringTextFieldCoordinator TitleFieldCoordinator
		{
			get
			{
				return titleField.Coordinator;
			}
		}

		/// <summary>
		/// informationボタンに表示するアイコンを設定
		/// </summary>
		/// <param name="icon">タイトルの設定アイコン</param>
		public void SetIcon(Image icon)
		{
			// Replaces the image that InitializeComponent loaded from resources.
			informationButton.Image = icon;
		}

		/// <summary>
		/// [インターフェース要件]現在の編集メニューバーの表示状態を設定
		/// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState)
        {
            // Stored before the null check, so later focus events use the new state even when no
            // handler is attached yet.
            this.userAccountState = userState;

            if (editMenuChangeRequest != null)
            {
                if (this.userAccountState == MenuStateList.UserAccountState.ReadOnly)
                {
                    // If neither the title field nor the button has focus, nothing is raised. The
                    // read-only and editable branches differ only in the state sent for the title
                    // field.
                    if (this.titleField.Focused)
                    {
                        editMenuChangeRequest(stateList.MenuEditReadOnlyBoxState, this.titleField);
                    }

                    if (this.informationButton.Focused)
                    {
                        editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                    }
                }
                else
                {
                    if (this.titleField.Focused)
                    {
                        editMenuChangeRequest(this.stateList.MenuEditTextBoxSelectState, this.titleField);
                    }

                    if (this.informationButton.Focused)
                    {
                        editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                    }
                }
            }
        }

        /// <summary>
        /// リサイズコンポーネント。
        /// </summary>
        /// <param name="e"></param>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            // The title part keeps 283/640 of the width, with integer division after the multiply.
            // For example, a width of 1000 gives 283000 / 640 = 442, so the name panel starts at
            // 442 and is 558 wide; a width of 640 gives 283, matching the designer layout.
            namePanel.Left = titlePanel.Width = Width * 283 / 640;
            namePanel.Width = Width - titlePanel.Width;
        }

		/// <summary>
		/// 情報ボタンのクリックイベントの処理。
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e">Eventhandlerで識別される引数。</param>
		private void informationButton_Click(object sender, EventArgs e)
		{
			// 異常型情報画面ダイアログボタンイベントを発行。
			infoButtonClicked(this, e);
		}
				
        /// <summary>
		/// 何もしないイベントハンドラー。
		/// </summary>
        private static void Fallback(object sender, EventArgs e) { }

        /// <summary>
        /// 子コントロールに編集メニューバー設定用のフォーカスイベントを登録
        /// </summary>
        /// <param name="parent">親コントロール</param>
        private void setFocusCallbacks(Control parent)
        {
            // Recurses before attaching handlers, so controls at every depth, panels included, get
            // Enter and Leave handlers.
            foreach (Control ctl in parent.Controls)
            {
                if (ctl.Controls != null)
                {
                    setFocusCallbacks(ctl);
                }

                ctl.Enter += new EventHandler(this.gotFocus);
                ctl.Leave += new EventHandler(this.lostFocus);
            }

        }

        /// <summary>
        /// フォーカスを取得したときの編集メニューバーを設定
        /// </summary>
        /// <param name="sender">フォーカスを取得したコントロール</param>
        /// <param name="e">他のパラメーター</param>
        private void gotFocus(object sender, System.EventArgs e)
        {
            // Only the title field is a TextBoxStringField here, so this branch always reports for
            // titleField. A Panel or the LabelStringField matches neither branch and raises
            // nothing on Enter.
            if (sender is TextBoxStringField)
            {
                if (this.editMenuChangeRequest != null)
                {
                    if (this.userAccountState == MenuStateList.UserAccountState.ReadOnly)
                    {
                        this.editMenuChangeRequest(this.stateList.MenuEditReadOnlyBoxState, this.titleField);
                    }
                    else
                    {
                        this.editMenuChangeRequest(this.stateList.MenuEditTextBoxSelectState, this.titleField);
                    }
                }
            }
            else if (sender is Button)
            {
                // The button state is sent with this control as the target, so IEditMenu calls
                // come back to this class, where Select raises InformationButtonClicked.
                if (this.editMenuChangeRequest != null)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        /// <summary>
        /// フォーカスが失われたときの編集メニューバーを設定
        /// </summary>
        /// <param name="sender">フォーカスが失われるコントロール</param>
        /// <param name="e">他のパラメーター</param>
        private void lostFocus(object sender, System.EventArgs e)
        {
            // Any child leaving, panels included, resets the menu to the init state; the control
            // that takes focus next can then set its own state in gotFocus.
            if (this.editMenuChangeRequest != null)
            {
                this.editMenuChangeRequest(this.stateList.MenuEditInitState, this.titleField);
            }
        }

        // イベントが発生する場合は編集メニューのバーのためにここに直接状態を設定する

        /// <summary>
        /// ユーザーインターフェースコンポーネントに入る瞬間に編集メニューバーを設定します
        /// </summary>
        /// <param name="sender">イベントが発生します</param>
        /// <param name="e">他のパラメーター</param>
        private void TitleSetupUI_Enter(object sender, System.EventArgs e)
        {
            // Like the other handlers, entering the control with no EditMenuChangeRequest handler
            // attached raises nothing.
            if (this.editMenuChangeRequest == null)
            {
                return;
            }

            // Uses the same choice as SetEditMenu, based on which child has focus when the whole
            // control is entered.
            if (this.userAccountState == MenuStateList.UserAccountState.ReadOnly)
            {
                if (this.titleField.Focused)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditReadOnlyBoxState, this.titleField);
                }

                if (this.informationButton.Focused)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                }
            }
            else
            {
                if (this.titleField.Focused)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditTextBoxSelectState, this.titleField);
                }

                if (this.informationButton.Focused)
                {
                    this.editMenuChangeRequest(this.stateList.MenuEditButtonSelectState, this);
                }
            }
        }

        /// <summary>
        /// ユーザーインターフェースコンポーネントから離れる瞬間に編集メニューバーを設定します
        /// </summary>
        /// <param name="sender">イベントが発生します</param>
        /// <param name="e">他のパラメーター</param>
        private void TitleSetupUI_Leave(object sender, System.EventArgs e)
        {
            if (this.editMenuChangeRequest != null)
            {
                // Leaving the whole control resets the menu to the init state with the title field
                // as target, whatever child had focus.
                this.editMenuChangeRequest(this.stateList.MenuEditInitState, this.titleField);
            }
        }
        #region EditMenuのインターフェースの実装

        /// <summary>
		/// [インターフェース要件]無効。
		/// </summary>
		public void Cut()
		{
		}

		/// <summary>
		/// [インターフェース要件]無効。
		/// </summary>
		public void Copy()
		{
		}

		/// <summary>
		/// [インターフェース要件]無効。
		/// </summary>
		public void Paste()
		{
		}

		/// <summary>
		/// [インターフェース要件]無効。
		/// </summary>
		public void Rename()
		{
		}

		/// <summary>
		/// [インターフェース要件]無効。
		/// </summary>
		public void Delete()
		{
		}

		/// <summary>
		/// [インターフェース要件]無効。
		/// </summary>
		public void DeleteAll()
		{
		}

		/// <summary>
		/// [インターフェース要件]異常型情報画面ダイアログボタンイベントを発行します。
		/// </summary>
		void IEditMenu.Select()
		{
			// 異常型情報画面ダイアログボタンイベントを発行。
			EventArgs e = new EventArgs();
			// Raises the same event as a click on the information button, so choosing Select from
			// the edit menu acts like pressing it.
			infoButtonClicked(this, e);
		}

		/// <summary>
		/// [インターフェース要件]無効。
		/// </summary>
		public void SelectAll()
		{
		}

		/// <summary>
		/// [インターフェース要件]無効。
		/// </summary>
		public void UnSelectAll()
		{
		}

		/// <summary>
		/// [インターフェース要件]無効。
		/// </summary>
		public void Extended()
		{
		}

		/// <summary>
		/// [インターフェース要件]無効。
		/// </summary>
		public void RemarkFlag()
		{
		}
        #endregion

        #region コードジェネレータで生成される領域

        /// <summary>
		/// アクティブ リソースを解放します。
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					// Releases the designer container; the child controls are disposed by
					// base.Dispose through the Controls collection.
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region コンポーネント デザイナで生成されたコード 
		/// <summary> 
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を変更する場合には、コードを書き換えないで下さい。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TitleSetupUI));
			this.basePanel = new System.Windows.Forms.Panel();
			this.namePanel = new System.Windows.Forms.Panel();
			this.titleField = new Agilent.B1500.GuiModels.TextBoxStringField();
			this.titleLabel = new System.Windows.Forms.Label();
			this.titlePanel = new System.Windows.Forms.Panel();
			this.informationButton = new System.Windows.Forms.Button();
			this.nameLabel = new Agilent.B1500.GuiModels.LabelStringField();
			this.basePanel.SuspendLayout();
			this.namePanel.SuspendLayout();
			this.titlePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// basePanel
			// 
			this.basePanel.Controls.Add(this.namePanel);
			this.basePanel.Controls.Add(this.titlePanel);
			this.basePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.basePanel.Location = new System.Drawing.Point(0, 0);
			this.basePanel.Name = "basePanel";
			this.basePanel.Size = new System.Drawing.Size(640, 24);
			this.basePanel.TabIndex = 8;
			// 
			// namePanel
			// 
			this.namePanel.Controls.Add(this.titleField);
			this.namePanel.Controls.Add(this.titleLabel);
			this.namePanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.namePanel.Location = new System.Drawing.Point(283, 0);
			this.namePanel.Name = "namePanel";
			this.namePanel.Size = new System.Drawing.Size(357, 24);
			this.namePanel.TabIndex = 7;
			// 
			// titleField
			// 
			this.titleField.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.titleField.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.titleField.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titleField.Location = new System.Drawing.Point(117, 0);
			this.titleField.Name = "titleField";
			this.titleField.PasswordChar = '\0';
			this.titleField.ReadOnly = false;
			this.titleField.Size = new System.Drawing.Size(238, 24);
			this.titleField.TabIndex = 4;
			// 
			// titleLabel
			// 
			this.titleLabel.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold);
			this.titleLabel.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.titleLabel.Location = new System.Drawing.Point(0, 0);
			this.titleLabel.Name = "titleLabel";
			this.titleLabel.Size = new System.Drawing.Size(111, 24);
			this.titleLabel.TabIndex = 3;
			this.titleLabel.Text = "Setup Name :";
			this.titleLabel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			// 
			// titlePanel
			// 
			this.titlePanel.Controls.Add(this.informationButton);
			this.titlePanel.Controls.Add(this.nameLabel);
			this.titlePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.titlePanel.Location = new System.Drawing.Point(0, 0);
			this.titlePanel.Name = "titlePanel";
			this.titlePanel.Size = new System.Drawing.Size(283, 24);
			this.titlePanel.TabIndex = 6;
			// 
			// informationButton
			// 
			this.informationButton.Dock = System.Windows.Forms.DockStyle.Right;
			this.informationButton.Image = ((System.Drawing.Image)(resources.GetObject("informationButton.Image")));
			this.informationButton.ImageAlign = System.Drawing.ContentAlignment.BottomRight;
			this.informationButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.informationButton.Location = new System.Drawing.Point(259, 0);
			this.informationButton.Name = "informationButton";
			this.informationButton.Size = new System.Drawing.Size(24, 24);
			this.informationButton.TabIndex = 2;
			this.informationButton.Click += new System.EventHandler(this.informationButton_Click);
			// 
			// nameLabel
			// 
			this.nameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.nameLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.nameLabel.Font = new System.Drawing.Font("Tahoma", 12F, System.Drawing.FontStyle.Bold);
			this.nameLabel.Location = new System.Drawing.Point(0, 0);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.Size = new System.Drawing.Size(253, 24);
			this.nameLabel.TabIndex = 1;
			this.nameLabel.TabStop = false;
			this.nameLabel.TextAlign = ContentAlignment.MiddleLeft;
			// 
			// TitleSetupUI
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Controls.Add(this.basePanel);
			this.Name = "TitleSetupUI";
			this.Size = new System.Drawing.Size(640, 24);
			this.Enter += new System.EventHandler(this.TitleSetupUI_Enter);
			this.Leave += new System.EventHandler(TitleSetupUI_Leave);
			this.basePanel.ResumeLayout(false);
			this.namePanel.ResumeLayout(false);
			this.titlePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

        Form ITitleSetupUI.FindForm()
        {
            // Forwards to Control.FindForm, which gives the form hosting this control, or null
            // when it is not on a form.
            return this.FindForm();   
        }
		#endregion
	}
}
