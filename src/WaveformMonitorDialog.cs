/*
 * Tool window titled "Oscilloscope View" that hosts a scope control under a menu bar of File,
 * Data, Setup and Window menus. Its public events add and remove handlers directly on menu items,
 * so subscribers react to item clicks or check changes without any delegate stored here. The
 * constructor builds the sampling menu helper from items created by InitializeComponent, and
 * Dispose releases it. Time and data scaling options are pairs of check items that the click
 * handlers and setters keep mutually exclusive. The Window menu changes the height while keeping
 * the bottom edge in place, clamped to the screen's working area.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public class WaveformMonitorDialog
		: AutoForm
	{
		/// <summary>
		/// Handlers are attached to the menu item itself, so the sender they receive is that item,
		/// not the dialog.
		/// </summary>
		public event EventHandler SavingSetting {
			add {
				this.fileSaveSettingMenu.Click	+=value;
			}
			remove {
				this.fileSaveSettingMenu.Click	-=value;
			}
		}
		public event EventHandler DataAutoScaleEnableAll {
			add {
				this.dataAutoScaleEnableAllMenu.Click	+=value;
			}
			remove {
				this.dataAutoScaleEnableAllMenu.Click	-=value;
			}
		}
		public event EventHandler DataAutoScaleDisableAll {
			add {
				this.dataAutoScaleDisableAllMenu.Click	+=value;
			}
			remove {
				this.dataAutoScaleDisableAllMenu.Click	-=value;
			}
		}
		public event EventHandler ScopingTimeScale {
			add {
				this.setupTimeScaleMenu.Click	+=value;
			}
			remove {
				this.setupTimeScaleMenu.Click	-=value;
			}
		}
		/// <summary>
		/// CheckedChanged fires both when the Auto Scale item is clicked and when the TimeAutoScale
		/// setter changes the value.
		/// </summary>
		public event EventHandler TimeAutoScaleChanged {
			add {
				this.timeAutoScaleMenu.CheckedChanged	+=value;
			}
			remove {
				this.timeAutoScaleMenu.CheckedChanged	-=value;
			}
		}
		/// <summary>
		/// Only the center item's CheckedChanged is exposed; because the pair always flips
		/// together, each real switch between center and zero raises it once, while re-selecting
		/// the current option raises nothing.
		/// </summary>
		public event EventHandler TimeScalingOptionChanged {
			add {
				this.timeExpandAboutCenterMenu.CheckedChanged	+=value;
			}
			remove {
				this.timeExpandAboutCenterMenu.CheckedChanged	-=value;
			}
		}
		public event EventHandler DataScalingOptionChanged {
			add {
				this.dataExpandAboutCenterMenu.CheckedChanged	+=value;
			}
			remove {
				this.dataExpandAboutCenterMenu.CheckedChanged	-=value;
			}
		}
		readonly WaveformSamplingMenu sampling;
		private System.ComponentModel.IContainer components;
		
		WaveformScopeUI	scope;
		private System.Windows.Forms.MenuStrip mainMenu;
		private System.Windows.Forms.ToolStripMenuItem fileMenu;
		private System.Windows.Forms.ToolStripMenuItem fileSaveDataAsMenu;
		private System.Windows.Forms.ToolStripMenuItem dataMenu;
		private System.Windows.Forms.ToolStripMenuItem setupMenu;
		private System.Windows.Forms.ToolStripMenuItem setupTimeMenu;
		private System.Windows.Forms.ToolStripMenuItem setupTimeScaleMenu;
		private System.Windows.Forms.ToolStripMenuItem setupSamplingMenu;
		private System.Windows.Forms.ToolStripMenuItem fileCloseMenu;
		private SaveFileDialog saveFileDialog;
		private ToolStripSeparator setupDataSeparator;
		private ToolStripSeparator fileCloseSeparator;
		private ToolStripMenuItem windowMenu;
		private ToolStripMenuItem largeMenu;
		private ToolStripMenuItem smallMenu;
		private ToolStripMenuItem fileSaveSettingMenu;
		private ToolStripMenuItem setupDataScaleMenu;
		private ToolStripMenuItem dataAutoScaleMenu;
		private ToolStripMenuItem dataAutoScaleEnableAllMenu;
		private ToolStripMenuItem dataAutoScaleDisableAllMenu;
		private ToolStripSeparator setupDataSeparator1;
		private ToolStripMenuItem timeAutoScaleMenu;
		private ToolStripMenuItem timeScalingOptionMenu;
		private ToolStripMenuItem timeExpandAboutCenterMenu;
		private ToolStripMenuItem timeExpandAboutZeroMenu;
		private ToolStripMenuItem dataScalingOptionMenu;
		private ToolStripMenuItem dataExpandAboutCenterMenu;
		private ToolStripMenuItem dataExpandAboutZeroMenu;
		public WaveformMonitorDialog()
		{
			this.InitializeComponent();
			// This must follow InitializeComponent, because the helper receives menu items and the
			// save dialog that are still null before it.
			this.sampling	=new WaveformSamplingMenu(this,new WaveformSamplingDataOptionMenu(this,this.fileSaveDataAsMenu,this.dataMenu,this.setupMenu,this.setupDataSeparator,this.saveFileDialog),new WaveformMonitorCommonSetupMenu(this,this.setupSamplingMenu));
			// Matches the height of SizeSmall; SizeWindowSmall uses this value, so callers can
			// change the small height.
			this.SmallHeight	=210;
		}
		public IWaveformScopeUI Scope {
			get {return this.scope;}
		}
		public IWaveformSamplingUI Sampling {
			get {return this.sampling;}
		}
		public bool TimeAutoScale {
			get {
				return this.timeAutoScaleMenu.Checked;
			}
			// The scaling option submenu is disabled while auto scale is on, the same rule the
			// menu click handler keeps.
			set {
				this.timeAutoScaleMenu.Checked				=value;
				this.timeScalingOptionMenu.Enabled	=!value;
			}
		}
		public ScalingOption TimeScalingOption {
			get {
				// The value is read from the center item alone; the zero item is always kept as
				// its opposite.
				if(!this.timeExpandAboutCenterMenu.Checked) {
					return ScalingOption.AboutZero;
				}
				return ScalingOption.AboutCenter;
			}
			set {
				this.timeExpandAboutCenterMenu.Checked	=value==ScalingOption.AboutCenter;
				this.timeExpandAboutZeroMenu.Checked			=!this.timeExpandAboutCenterMenu.Checked;
			}
		}
		public ScalingOption DataScalingOption {
			get {
				if(!this.dataExpandAboutCenterMenu.Checked) {
					return ScalingOption.AboutZero;
				}
				return ScalingOption.AboutCenter;
			}
			set {
				this.dataExpandAboutCenterMenu.Checked	=value==ScalingOption.AboutCenter;
				this.dataExpandAboutZeroMenu.Checked		=!this.dataExpandAboutCenterMenu.Checked;
			}
		}
		public int SmallHeight { get; set; }
		void Close(object sender,EventArgs args)
		{
			this.Close();
		}
		void SizeWindowLarge(object sender,EventArgs args)
		{
			this.Relocate(WaveformMonitorDialog.SizeLarge());
		}
		/// <summary>
		/// The width from SizeSmall is discarded by Relocate, which keeps the current width; only
		/// SmallHeight matters.
		/// </summary>
		void SizeWindowSmall(object sender,EventArgs args)
		{
			Size	size	=WaveformMonitorDialog.SizeSmall();
			size.Height	=this.SmallHeight;
			this.Relocate(size);
		}
		/// <summary>
		/// True only when one screen's working area wholly contains the rectangle; straddling two
		/// screens gives false.
		/// </summary>
		static bool InScreen(Rectangle rectangle)
		{
			foreach(Screen screen in Screen.AllScreens) {
				if(screen.WorkingArea.Contains(rectangle)) {
					return true;
				}
			}
			return false;
		}
		/// <summary>
		/// The top moves by the height change so the bottom stays put; e.g. Height 210 at Top 500
		/// growing to 450 gives height 240 and Y 260, and a working area starting at 300 clamps Y
		/// to 300.
		/// </summary>
		void Relocate(Size size)
		{
			size.Width	=this.Size.Width;
			
			this.SuspendLayout();
			int		height	=size.Height-this.Height;
			Point	location	=new Point(this.Left,this.Top-height);
			
			// The working area of the screen that holds the dialog clamps the new location.
			Screen	screen	=Screen.FromControl(this);
			if(screen.WorkingArea.Top>location.Y) {
				location.Y	=screen.WorkingArea.Top;
			}
			else {
				// This check is skipped when the top was clamped, so a window taller than the
				// working area keeps its top on screen.
				if(screen.WorkingArea.Bottom<location.Y+size.Height) {
					location.Y	=screen.WorkingArea.Bottom-size.Height;
				}
			}
			
			// When growing, the window moves up before enlarging; when shrinking, it shrinks
			// before moving down, so the in-between frame stays within the old and new bounds.
			if(height>0) {
				this.Location	=location;
				this.Size			=size;
			}
			else {
				this.Size			=size;
				this.Location	=location;
			}
			
			this.ResumeLayout();
		}
		static Size SizeLarge()
		{
			return new System.Drawing.Size(648,450);
		}
		static Size SizeSmall()
		{
			return new System.Drawing.Size(648,210);
		}
		/// <summary>
		/// Checked is toggled by hand here, and the scaling option submenu is enabled only while
		/// auto scale is off.
		/// </summary>
		void timeAutoScaleMenu_Click(object sender, System.EventArgs e) {
				this.timeAutoScaleMenu.Checked 					=!this.timeAutoScaleMenu.Checked;
				this.timeScalingOptionMenu.Enabled			=!this.timeAutoScaleMenu.Checked;
		}
		/// <summary>
		/// The center and zero items act as a radio pair; each click handler sets one and clears
		/// the other.
		/// </summary>
		void timeExpandAboutCenterMenu_Click(object sender, System.EventArgs e) {
			this.timeExpandAboutCenterMenu.Checked		=true;
			this.timeExpandAboutZeroMenu.Checked			=false;
		}
		void timeExpandAboutZeroMenu_Click(object sender, System.EventArgs e) {
			this.timeExpandAboutCenterMenu.Checked		=false;
			this.timeExpandAboutZeroMenu.Checked			=true;
		}
		void dataExpandAboutCenterMenu_Click(object sender, System.EventArgs e) {
			this.dataExpandAboutCenterMenu.Checked		=true;
			this.dataExpandAboutZeroMenu.Checked			=false;
		}
		void dataExpandAboutZeroMenu_Click(object sender, System.EventArgs e) {
			this.dataExpandAboutCenterMenu.Checked		=false;
			this.dataExpandAboutZeroMenu.Checked			=true;
		}
		/// <summary>
		/// The sampling helper is released only on explicit disposal, before the designer
		/// components and the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if(disposing) {
				this.sampling.Dispose();
			}
			if(disposing && (this.components != null)) {
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}
		/// <summary>
		/// Designer layout: both scaling pairs start on center, and the client area is 640 by 204
		/// with the scope filling the space below the menu.
		/// </summary>
		void InitializeComponent()
		{
			this.mainMenu = new System.Windows.Forms.MenuStrip();
			this.fileMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.fileSaveSettingMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.fileSaveDataAsMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.fileCloseSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.fileCloseMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.dataMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.setupMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.setupTimeMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.setupTimeScaleMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.timeAutoScaleMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.timeScalingOptionMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.timeExpandAboutCenterMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.timeExpandAboutZeroMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.setupSamplingMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.setupDataSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.setupDataScaleMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.dataAutoScaleMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.dataAutoScaleEnableAllMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.dataAutoScaleDisableAllMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.dataScalingOptionMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.dataExpandAboutCenterMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.dataExpandAboutZeroMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.setupDataSeparator = new System.Windows.Forms.ToolStripSeparator();
			this.windowMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.largeMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.smallMenu = new System.Windows.Forms.ToolStripMenuItem();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.scope = new WaveformScopeUI();
			this.mainMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// mainMenu
			// 
			this.mainMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileMenu,
            this.dataMenu,
            this.setupMenu,
            this.windowMenu});
			this.mainMenu.Location = new System.Drawing.Point(0, 0);
			this.mainMenu.Name = "mainMenu";
			this.mainMenu.Size = new System.Drawing.Size(640, 26);
			this.mainMenu.TabIndex = 1;
			this.mainMenu.Text = "mainMenuStrip";
			// 
			// fileMenu
			// 
			this.fileMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileSaveSettingMenu,
            this.fileSaveDataAsMenu,
            this.fileCloseSeparator,
            this.fileCloseMenu});
			this.fileMenu.Name = "fileMenu";
			this.fileMenu.Size = new System.Drawing.Size(40, 22);
			this.fileMenu.Text = "&File";
			// 
			// fileSaveSettingMenu
			// 
			this.fileSaveSettingMenu.Name = "fileSaveSettingMenu";
			this.fileSaveSettingMenu.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
			this.fileSaveSettingMenu.Size = new System.Drawing.Size(198, 22);
			this.fileSaveSettingMenu.Text = "&Save Setting";
			// 
			// fileSaveDataAsMenu
			// 
			this.fileSaveDataAsMenu.Name = "fileSaveDataAsMenu";
			this.fileSaveDataAsMenu.Size = new System.Drawing.Size(198, 22);
			this.fileSaveDataAsMenu.Text = "Save Data &As...";
			// 
			// fileCloseSeparator
			// 
			this.fileCloseSeparator.Name = "fileCloseSeparator";
			this.fileCloseSeparator.Size = new System.Drawing.Size(195, 6);
			// 
			// fileCloseMenu
			// 
			this.fileCloseMenu.Name = "fileCloseMenu";
			this.fileCloseMenu.Size = new System.Drawing.Size(198, 22);
			this.fileCloseMenu.Text = "&Close";
			this.fileCloseMenu.Click += new System.EventHandler(this.Close);
			// 
			// dataMenu
			// 
			this.dataMenu.Name = "dataMenu";
			this.dataMenu.Size = new System.Drawing.Size(48, 22);
			this.dataMenu.Text = "&Data";
			// 
			// setupMenu
			// 
			this.setupMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupTimeMenu,
            this.setupSamplingMenu,
            this.setupDataSeparator1,
            this.setupDataScaleMenu,
            this.setupDataSeparator});
			this.setupMenu.Name = "setupMenu";
			this.setupMenu.Size = new System.Drawing.Size(54, 22);
			this.setupMenu.Text = "&Setup";
			// 
			// setupTimeMenu
			// 
			this.setupTimeMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.setupTimeScaleMenu,
            this.timeAutoScaleMenu,
            this.timeScalingOptionMenu});
			this.setupTimeMenu.Name = "setupTimeMenu";
			this.setupTimeMenu.Size = new System.Drawing.Size(152, 22);
			this.setupTimeMenu.Text = "&Time";
			// 
			// setupTimeScaleMenu
			// 
			this.setupTimeScaleMenu.Name = "setupTimeScaleMenu";
			this.setupTimeScaleMenu.Size = new System.Drawing.Size(162, 22);
			this.setupTimeScaleMenu.Text = "&Scale&&Origin...";
			// 
			// timeAutoScaleMenu
			// 
			this.timeAutoScaleMenu.Name = "timeAutoScaleMenu";
			this.timeAutoScaleMenu.Size = new System.Drawing.Size(162, 22);
			this.timeAutoScaleMenu.Text = "&Auto Scale";
			this.timeAutoScaleMenu.Click += new System.EventHandler(this.timeAutoScaleMenu_Click);
			// 
			// timeScalingOptionMenu
			// 
			this.timeScalingOptionMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.timeExpandAboutCenterMenu,
            this.timeExpandAboutZeroMenu});
			this.timeScalingOptionMenu.Name = "timeScalingOptionMenu";
			this.timeScalingOptionMenu.Size = new System.Drawing.Size(162, 22);
			this.timeScalingOptionMenu.Text = "S&caling Option";
			// 
			// timeExpandAboutCenterMenu
			// 
			this.timeExpandAboutCenterMenu.Checked = true;
			this.timeExpandAboutCenterMenu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.timeExpandAboutCenterMenu.Name = "timeExpandAboutCenterMenu";
			this.timeExpandAboutCenterMenu.Size = new System.Drawing.Size(196, 22);
			this.timeExpandAboutCenterMenu.Text = "Expand about &center";
			this.timeExpandAboutCenterMenu.Click += new System.EventHandler(this.timeExpandAboutCenterMenu_Click);
			// 
			// timeExpandAboutZeroMenu
			// 
			this.timeExpandAboutZeroMenu.Name = "timeExpandAboutZeroMenu";
			this.timeExpandAboutZeroMenu.Size = new System.Drawing.Size(196, 22);
			this.timeExpandAboutZeroMenu.Text = "Expand about &zero";
			this.timeExpandAboutZeroMenu.Click += new System.EventHandler(this.timeExpandAboutZeroMenu_Click);
			// 
			// setupSamplingMenu
			// 
			this.setupSamplingMenu.Name = "setupSamplingMenu";
			this.setupSamplingMenu.Size = new System.Drawing.Size(152, 22);
			this.setupSamplingMenu.Text = "&Sampling...";
			// 
			// setupDataSeparator1
			// 
			this.setupDataSeparator1.Name = "setupDataSeparator1";
			this.setupDataSeparator1.Size = new System.Drawing.Size(149, 6);
			// 
			// setupDataScaleMenu
			// 
			this.setupDataScaleMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataAutoScaleMenu,
            this.dataScalingOptionMenu});
			this.setupDataScaleMenu.Name = "setupDataScaleMenu";
			this.setupDataScaleMenu.Size = new System.Drawing.Size(152, 22);
			this.setupDataScaleMenu.Text = "&Data Scale";
			// 
			// dataAutoScaleMenu
			// 
			this.dataAutoScaleMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataAutoScaleEnableAllMenu,
            this.dataAutoScaleDisableAllMenu});
			this.dataAutoScaleMenu.Name = "dataAutoScaleMenu";
			this.dataAutoScaleMenu.Size = new System.Drawing.Size(159, 22);
			this.dataAutoScaleMenu.Text = "&Auto Scale";
			// 
			// dataAutoScaleEnableAllMenu
			// 
			this.dataAutoScaleEnableAllMenu.Name = "dataAutoScaleEnableAllMenu";
			this.dataAutoScaleEnableAllMenu.Size = new System.Drawing.Size(135, 22);
			this.dataAutoScaleEnableAllMenu.Text = "&Enable all";
			// 
			// dataAutoScaleDisableAllMenu
			// 
			this.dataAutoScaleDisableAllMenu.Name = "dataAutoScaleDisableAllMenu";
			this.dataAutoScaleDisableAllMenu.Size = new System.Drawing.Size(135, 22);
			this.dataAutoScaleDisableAllMenu.Text = "&Disable all";
			// 
			// dataScalingOptionMenu
			// 
			this.dataScalingOptionMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.dataExpandAboutCenterMenu,
            this.dataExpandAboutZeroMenu});
			this.dataScalingOptionMenu.Name = "dataScalingOptionMenu";
			this.dataScalingOptionMenu.Size = new System.Drawing.Size(159, 22);
			this.dataScalingOptionMenu.Text = "Scaling Option";
			// 
			// dataExpandAboutCenterMenu
			// 
			this.dataExpandAboutCenterMenu.Checked = true;
			this.dataExpandAboutCenterMenu.CheckState = System.Windows.Forms.CheckState.Checked;
			this.dataExpandAboutCenterMenu.Name = "dataExpandAboutCenterMenu";
			this.dataExpandAboutCenterMenu.Size = new System.Drawing.Size(196, 22);
			this.dataExpandAboutCenterMenu.Text = "Expand about &center";
			this.dataExpandAboutCenterMenu.Click += new System.EventHandler(this.dataExpandAboutCenterMenu_Click);
			// 
			// dataExpandAboutZeroMenu
			// 
			this.dataExpandAboutZeroMenu.Name = "dataExpandAboutZeroMenu";
			this.dataExpandAboutZeroMenu.Size = new System.Drawing.Size(196, 22);
			this.dataExpandAboutZeroMenu.Text = "Expand about &zero";
			this.dataExpandAboutZeroMenu.Click += new System.EventHandler(this.dataExpandAboutZeroMenu_Click);
			// 
			// setupDataSeparator
			// 
			this.setupDataSeparator.Name = "setupDataSeparator";
			this.setupDataSeparator.Size = new System.Drawing.Size(149, 6);
			// 
			// windowMenu
			// 
			this.windowMenu.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.largeMenu,
            this.smallMenu});
			this.windowMenu.Name = "windowMenu";
			this.windowMenu.Size = new System.Drawing.Size(66, 22);
			this.windowMenu.Text = "&Window";
			// 
			// largeMenu
			// 
			this.largeMenu.Name = "largeMenu";
			this.largeMenu.Size = new System.Drawing.Size(109, 22);
			this.largeMenu.Text = "&Large";
			this.largeMenu.Click += new System.EventHandler(this.SizeWindowLarge);
			// 
			// smallMenu
			// 
			this.smallMenu.Name = "smallMenu";
			this.smallMenu.Size = new System.Drawing.Size(109, 22);
			this.smallMenu.Text = "&Small";
			this.smallMenu.Click += new System.EventHandler(this.SizeWindowSmall);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "Text (tab separated)|*.txt|XML Spread Sheet|*.xml|CSV|*.csv|Bitmap Image|*.bmp|E" +
	"nhanced Metafile|*.emf|GIF Image|*.gif|PNG Image|*.png";
			this.saveFileDialog.RestoreDirectory = true;
			this.saveFileDialog.Title = "Save Waveform Data";
			// 
			// scope
			// 
			this.scope.AutoSize = true;
			this.scope.Dock = System.Windows.Forms.DockStyle.Fill;
			this.scope.Location = new System.Drawing.Point(0, 26);
			this.scope.Name = "scope";
			this.scope.Size = new System.Drawing.Size(640, 178);
			this.scope.TabIndex = 0;
			// 
			// WaveformMonitorDialog
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(640, 204);
			this.Controls.Add(this.scope);
			this.Controls.Add(this.mainMenu);
			this.Font = new System.Drawing.Font("Tahoma", 9F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
			this.MainMenuStrip = this.mainMenu;
			this.MinimumSize = new System.Drawing.Size(328, 150);
			this.Name = "WaveformMonitorDialog";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "Oscilloscope View";
			this.mainMenu.ResumeLayout(false);
			this.mainMenu.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
