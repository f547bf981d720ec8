// Stands in for the host application's main window: menus for the module, its placement and its lifetime.
using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Operation.TracerTest;

namespace TracerHost
{
    internal class MainWindow : Form
    {
        private readonly TracerTestSetupUIBase ui;
        private readonly TracerTestSetupCoordinator coordinator;
        private readonly MenuItem saveItem;
        private readonly MenuItem[] editItems = new MenuItem[11];
        private MenuStateList.UserAccountState account = MenuStateList.UserAccountState.AdvancedOperator;
        private bool fixedLayout;
        private IEditMenu editTarget;
        private FormWindowState lastState;

        public MainWindow()
        {
            Text = "I-V Curve Tracer";
            Size = new Size(1280, 900);

            ui = new TracerTestSetupUIBase();
            ui.Dock = DockStyle.Fill;
            Controls.Add(ui);

            HostOptions options = new HostOptions();
            coordinator = new TracerTestSetupCoordinator(new BenchFixture(options), ui, options, false);

            saveItem = new MenuItem("Save working data...", SaveWorkingData);
            MenuItem file = new MenuItem("File", new MenuItem[] { saveItem, new MenuItem("-"), new MenuItem("Exit", (s, e) => Close()) });
            file.Popup += (s, e) => saveItem.Enabled = WorkingDataAvailable();

            MenuItem edit = new MenuItem("Edit");
            string[] names = { "Cut", "Copy", "Paste", null, "Delete", null, "Select", "Select All" };
            for (int i = 0; i < names.Length; i++)
            {
                if (names[i] == null) continue;
                int index = i;
                editItems[i] = edit.MenuItems.Add(names[i], (s, e) => Edit(index));
                editItems[i].Enabled = false;
            }

            MenuItem trace = new MenuItem("Trace", new MenuItem[] {
                new MenuItem("Single", (s, e) => coordinator.StartSingleTracing()),
                new MenuItem("Append", (s, e) => coordinator.StartAppendTracing()),
                new MenuItem("Repeat", (s, e) => coordinator.StartRepeatTracing()),
                new MenuItem("Stop", (s, e) => coordinator.CancelTracing()) });

            MenuItem optionMenu = new MenuItem("Options");
            MenuItem accountMenu = new MenuItem("Account");
            foreach (MenuStateList.UserAccountState level in Enum.GetValues(typeof(MenuStateList.UserAccountState)))
            {
                MenuStateList.UserAccountState chosen = level;
                MenuItem item = accountMenu.MenuItems.Add(level.ToString(), (s, e) => SetAccount(chosen));
                item.RadioCheck = true;
                item.Checked = level == account;
            }
            Menu = new MainMenu(new MenuItem[] { file, edit, trace, optionMenu, accountMenu });

            coordinator.SetOptionMenu(optionMenu);
            // The module fills the option menu (clearing it first); the host's own item follows.
            optionMenu.MenuItems.Add("-");
            optionMenu.MenuItems.Add("Fixed Layout", (s, e) => SetFixedLayout((MenuItem)s));
            coordinator.EditMenuChangeRequest += ChangeEditMenu;
            // A configuration change rebuilds the editor, which then needs the host's settings again.
            coordinator.SetupChanged += (s, e) => PresetEditor();
            PresetEditor();

            lastState = WindowState;
            Resize += TrackWindowState;
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            coordinator.FinishOperation();
            coordinator.Dispose();
            base.OnFormClosed(e);
        }

        private void PresetEditor()
        {
            coordinator.SetStatusIndicatorLocationGetter(() => PointToScreen(new Point(0, ClientSize.Height)));
            ui.SetAccountMenu(account);
            ui.FixedLayout(fixedLayout);
        }

        private void SetAccount(MenuStateList.UserAccountState level)
        {
            account = level;
            foreach (MenuItem item in Menu.MenuItems[4].MenuItems)
            {
                item.Checked = item.Text == level.ToString();
            }
            ui.SetAccountMenu(level);
        }

        private void SetFixedLayout(MenuItem item)
        {
            fixedLayout = item.Checked = !item.Checked;
            ui.FixedLayout(fixedLayout);
        }

        private void TrackWindowState(object sender, EventArgs e)
        {
            if (WindowState == lastState) return;
            if (WindowState == FormWindowState.Minimized)
            {
                coordinator.SuspendOperation();
            }
            else if (lastState == FormWindowState.Minimized)
            {
                coordinator.ResumeOperation();
            }
            lastState = WindowState;
        }

        private bool WorkingDataAvailable()
        {
            try
            {
                return coordinator.WorkingDataAvailable;
            }
            catch (Exception)
            {
                return false;
            }
        }

        private void SaveWorkingData(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "Text (tab separated) (*.txt)|*.txt|CSV (*.csv)|*.csv|Spreadsheet XML (*.xml)|*.xml|PNG image (*.png)|*.png|GIF image (*.gif)|*.gif|Bitmap (*.bmp)|*.bmp|Enhanced metafile (*.emf)|*.emf";
                if (dialog.ShowDialog(this) == DialogResult.OK)
                {
                    coordinator.SaveWorkingData(dialog.FileName);
                }
            }
        }

        /// <summary>The list says per Edit item (in MenuStateList order) whether it is offered.</summary>
        private void ChangeEditMenu(int[] list, IEditMenu menu)
        {
            editTarget = menu;
            for (int i = 0; i < editItems.Length; i++)
            {
                if (editItems[i] != null)
                {
                    editItems[i].Enabled = i < list.Length && list[i] == 1;
                }
            }
        }

        /// <summary>Select goes to the requesting view; the clipboard items act on the focused text field.</summary>
        private void Edit(int index)
        {
            if (index == 6)
            {
                if (editTarget != null) editTarget.Select();
                return;
            }
            TextBoxBase box = FocusedControl() as TextBoxBase;
            if (box == null) return;
            switch (index)
            {
                case 0: box.Cut(); break;
                case 1: box.Copy(); break;
                case 2: box.Paste(); break;
                case 4: box.SelectedText = string.Empty; break;
                case 7: box.SelectAll(); break;
            }
        }

        private Control FocusedControl()
        {
            Control control = ActiveControl;
            while (control is ContainerControl && ((ContainerControl)control).ActiveControl != null)
            {
                control = ((ContainerControl)control).ActiveControl;
            }
            return control;
        }
    }
}
