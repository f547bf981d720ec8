using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Operation.TracerTest;
using Xunit;

namespace TracerTest.Tests
{
    /// <summary>
    /// The jobs the module offers beside the runs: graphic traits, arithmetic operations, the
    /// option menu, the Edit menu relay and suspend/resume/finish.
    /// </summary>
    public class OperationTests
    {
        [Fact]
        public void AppliedColourRedrawsIsStoredAndRecalledByTheNextCoordinator()
        {
            using (Host host = new Host())
            {
                string file = Environment.GetEnvironmentVariable("TRACER_TRAITS_FILE");
                GraphSetupUI graph = Find<GraphSetupUI>(host.Ui);
                Field<ToolStripButton>(graph, "configurationButton").PerformClick();
                host.Pump();
                GraphicTraitsDialog dialog = Field<GraphicTraitsDialog>(Field<object>(Field<object>(host.Editor, "graphEditor"), "configuration"), "dialog");
                Assert.True(dialog.Visible);

                dialog.GraphicTraits.Background.Color = Color.Navy;
                Field<Button>(dialog.GraphicTraits, "applyButton").PerformClick();
                host.Pump();

                Assert.Equal(Color.Navy, GraphicTraitsController.Singleton.Background);
                Assert.Equal(Color.Navy, Field<ToolStripContainer>(graph, "toolStripContainer").ContentPanel.BackColor);
                // Polled because storing may complete after Apply returns.
                Assert.True(Eventually(() => StoredBackground(file) == Color.Navy), "the fixture did not store the colour");
            }
            // A new coordinator must recall the colour from the same traits file.
            using (new Host())
            {
                Assert.True(Eventually(() => GraphicTraitsController.Singleton.Background == Color.Navy), "the colour was not recalled");
            }
        }

        [Fact]
        public void ArithmeticRowGivesAColumnOfTheQuotientOfTheReadings()
        {
            using (Host host = new Host())
            {
                MenuItem options = new MenuItem("Options");
                host.Coordinator.SetOptionMenu(options);
                // Picked by position in the option menu, so this test follows the menu order.
                MenuItem operation1 = options.MenuItems[1].MenuItems[0];
                GraphSetupUI graph = Find<GraphSetupUI>(host.Ui);
                ToolStrip row = Field<ToolStrip>(graph, "op1stToolStrip");
                ToolStripContainer container = Field<ToolStripContainer>(graph, "toolStripContainer");
                Assert.False(row.Visible);

                operation1.PerformClick();
                host.Pump();
                Assert.True(operation1.Checked);
                Assert.True(row.Visible);
                // The row sits in the top panel and the content panel starts below it.
                Assert.True(row.Bottom <= container.TopToolStripPanel.Height && container.ContentPanel.Top >= container.TopToolStripPanel.Bottom, "the graph covers the row");

                ToolStripTextBox lhs = Field<ToolStripTextBox>(graph, "op1stLhs");
                Type(row, Field<ToolStripTextBox>(graph, "op1stID"), "R");
                Type(row, lhs, "V1");
                ToolStripButton op = Field<ToolStripButton>(graph, "op1stArithmetic");
                while (op.Text != "/") op.PerformClick();
                Type(row, Field<ToolStripTextBox>(graph, "op1stRhs"), "I1");
                IDescriptorProxy vertical = ((IDescriptorFieldCoordinator)Property(Field<object>(graph, "verticalDataNameField"), "DataNameFieldCoordinator")).Proxy;
                IDescriptorSet candidates = vertical.GetCandidates();
                vertical.SetValue(Enumerable.Range(0, candidates.Count).Select(k => candidates[k]).First(d => d.Name == "R"));
                Assert.Equal("R", vertical.GetValue().Name);
                // Item 0 of menu 3, the item named allData in the option test.
                options.MenuItems[3].MenuItems[0].PerformClick();

                host.Run(host.Coordinator.StartSingleTracing);

                var track = host.Editor.WorkingTrack;
                IList<string> names = track.Key.Keys;
                int v = names.IndexOf("V1"), i = names.IndexOf("I1"), r = names.IndexOf("R");
                Assert.True(r >= 0, "no column R in " + string.Join(",", names));
                int checkedPoints = 0;
                foreach (var sample in track.Value.SelectMany(x => x))
                {
                    double current = sample.Data[i].Value;
                    // Points with zero current are skipped, since the quotient has no finite value
                    // there.
                    if (current == 0) continue;
                    Assert.Equal(sample.Data[v].Value / current, sample.Data[r].Value, 9);
                    checkedPoints++;
                }
                Assert.True(checkedPoints > 0);

                // An operand that names no data leaves R without a number; the run still measures every point.
                Type(row, lhs, "X9");
                host.Run(host.Coordinator.StartSingleTracing);
                Assert.Empty(host.Messages);
                // Every point of the second run, as many as the first run had, must hold NaN in R.
                Assert.Equal(track.Value.SelectMany(x => x).Count(), host.Editor.WorkingTrack.Value.SelectMany(x => x).Count(sample => double.IsNaN(sample.Data[r].Value)));

                operation1.PerformClick();
                Assert.False(row.Visible);
                Assert.Equal(0, container.ContentPanel.Top);
            }
        }

        [Fact]
        public void OptionSwitchesReachTheOptionsAndSetupAndStayCheckedAfterARebuild()
        {
            using (Host host = new Host())
            {
                MenuItem options = new MenuItem("Options");
                host.Coordinator.SetOptionMenu(options);
                MenuItem fixedRange = options.MenuItems[2].MenuItems[0];
                MenuItem acquisition = options.MenuItems[3];
                MenuItem allData = acquisition.MenuItems[0], asDefault = acquisition.MenuItems[2];
                MenuItem defaultAll = acquisition.MenuItems[4].MenuItems[0];

                fixedRange.PerformClick();
                allData.PerformClick();
                defaultAll.PerformClick();
                Assert.True(host.Options.TransformToFixedRange);
                Assert.True(host.Options.AcquireAllDataAsDefault);
                // AcquireAllData is a nullable flag; choosing "as default" resets it to null.
                Assert.Equal(true, host.Editor.AcquireAllData);

                // The menu marks must come back from the options after the editor is rebuilt.
                host.Coordinator.UpdateEditor();
                Assert.True(fixedRange.Checked);
                Assert.True(allData.Checked);
                Assert.False(asDefault.Checked);
                Assert.True(defaultAll.Checked);

                asDefault.PerformClick();
                fixedRange.PerformClick();
                Assert.Null(host.Editor.AcquireAllData);
                Assert.False(host.Options.TransformToFixedRange);
            }
        }

        [Fact]
        public void EditMenuFollowsTheFocusedChannelButtonAndTheAccount()
        {
            using (Host host = new Host())
            {
                int[] offered = null;
                IEditMenu target = null;
                host.Coordinator.EditMenuChangeRequest += (list, menu) => { offered = list; target = menu; };
                FocusReactiveChannelConfigurationSetupUI pane = Find<FocusReactiveChannelConfigurationSetupUI>(host.Ui);
                int channels = Find<FocusReactiveChannelParamEditorCollection>(pane).Count;

                // Matched by type name; the first channel editor is selected before the delete
                // button takes focus.
                Field<RadioButton>(FindAll<Control>(pane).First(x => x.GetType().Name == "FocusReactiveChannelParamEditor"), "selectedRadioButton").PerformClick();
                Button delete = Field<Button>(pane, "deleteButton");
                delete.Focus();
                host.Pump();
                // Compared element by element.
                Assert.Equal(new MenuStateList().MenuEditButtonSelectState, offered);
                Assert.Same(pane, target);

                host.Ui.SetAccountMenu(MenuStateList.UserAccountState.PROGRAM);
                Assert.Equal(new MenuStateList().MenuEditInitState, offered);
                host.Ui.SetAccountMenu(MenuStateList.UserAccountState.ReadOnly);
                Assert.Equal(new MenuStateList().MenuEditButtonSelectState, offered);

                target.Select();
                host.Pump();
                Assert.Equal(channels - 1, Find<FocusReactiveChannelParamEditorCollection>(pane).Count);
            }
        }

        [Fact]
        public void SuspendHidesAnOpenRecorderResumeShowsItFinishClosesIt()
        {
            using (Host host = new Host())
            {
                MenuItem options = new MenuItem("Options");
                host.Coordinator.SetOptionMenu(options);
                GraphSetupUI graph = Find<GraphSetupUI>(host.Ui);
                Field<ToolStripButton>(graph, "traceDataRecoderButton").PerformClick();
                host.Pump();
                object recorder = Field<object>(Field<object>(host.Editor, "graphEditor"), "recorder");
                Form dialog = Field<Form>(recorder, "dialog");
                Assert.True(dialog.Visible);

                host.Coordinator.SuspendOperation();
                host.Pump();
                Assert.False(dialog.Visible);
                Assert.False(options.Visible);

                host.Coordinator.ResumeOperation();
                host.Pump();
                Assert.True(dialog.Visible);
                Assert.True(options.Visible);

                host.Coordinator.FinishOperation();
                host.Pump();
                Assert.True(dialog.IsDisposed);
                Assert.Null(Field<Form>(recorder, "dialog"));

                host.Ui.FixedLayout(true);
                Assert.False(Field<ToolStripItem>(graph, "undoScalingButton").Available);
                Assert.False(Field<ToolStripItem>(graph, "redoScalingButton").Available);
            }
        }

        [Fact]
        public void FixedLayoutChosenInTheHostMenuStaysAfterARebuild()
        {
            // Runs Host's static constructor so the window uses the tests' traits file without a
            // Host being built.
            RuntimeHelpers.RunClassConstructor(typeof(Host).TypeHandle); // the tests' traits file
            using (TracerHost.MainWindow window = new TracerHost.MainWindow())
            {
                window.Show();
                // The fourth top menu, with the item matched by its text.
                MenuItem fixedLayout = window.Menu.MenuItems[3].MenuItems.Cast<MenuItem>().Single(x => x.Text == "Fixed Layout");
                fixedLayout.PerformClick();
                Assert.True(fixedLayout.Checked);

                Field<TracerTestSetupCoordinator>(window, "coordinator").UpdateEditor();
                GraphSetupUI graph = Find<GraphSetupUI>(window);
                Assert.False(Field<ToolStripItem>(graph, "undoScalingButton").Available);
                Assert.False(Field<ToolStripItem>(graph, "redoScalingButton").Available);
                window.Close();
            }
        }

        /// <summary>
        /// Any failure to read (missing file, partial write, other type) gives Color.Empty, so
        /// Eventually keeps polling.
        /// </summary>
        private static Color StoredBackground(string file)
        {
            try
            {
                using (FileStream stream = File.OpenRead(file))
                {
                    return ((IGraphicTraits)new BinaryFormatter().Deserialize(stream)).Background;
                }
            }
            catch (Exception)
            {
                return Color.Empty;
            }
        }

        /// <summary>
        /// Gives up after ten seconds, pumping messages between checks so that UI-thread work can
        /// progress.
        /// </summary>
        private static bool Eventually(Func<bool> condition)
        {
            DateTime limit = DateTime.Now.AddSeconds(10);
            while (!condition())
            {
                if (DateTime.Now > limit) return false;
                Application.DoEvents();
                System.Threading.Thread.Sleep(20);
            }
            return true;
        }

        /// <summary>
        /// Types into a box of a row as a user does: the box shows on the row with room for the text,
        /// the keys go through the box's own key handling, and Tab leaves the box, which commits it.
        /// </summary>
        private static void Type(ToolStrip row, ToolStripTextBox field, string text)
        {
            // Main placement means the box is on the row, not in its overflow.
            Assert.True(field.Placement == ToolStripItemPlacement.Main && field.Bounds.Right <= row.Width && field.Width >= TextRenderer.MeasureText(text, field.Font).Width, field.Name + " has no room on the row");
            field.Focus();
            field.SelectAll();
            foreach (char key in text + "\t")
            {
                // 0x100 is WM_KEYDOWN and 0x102 is WM_CHAR. (Keys)key matches the virtual key only
                // for digits and capital letters, which is all these calls type; Tab is mapped
                // separately.
                Message down = Message.Create(field.Control.Handle, 0x100, (IntPtr)(key == '\t' ? Keys.Tab : (Keys)key), IntPtr.Zero);
                Message typed = Message.Create(field.Control.Handle, 0x102, (IntPtr)key, IntPtr.Zero);
                foreach (Message message in new[] { down, typed })
                {
                    Message m = message;
                    // PreProcessMessage comes first, as in the message loop, so Tab moves the
                    // focus; only unhandled messages reach the protected WndProc.
                    if (!field.Control.PreProcessMessage(ref m)) typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field.Control, new object[] { m });
                }
            }
            Assert.Equal(text, field.Text);
            Assert.False(field.Focused, "Tab did not leave " + field.Name);
        }

        /// <summary>
        /// Fields only, unlike Get in GraphViewTests. A wrong T throws an InvalidCastException.
        /// </summary>
        private static T Field<T>(object owner, string name)
        {
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance);
                if (field != null) return (T)field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        private static object Property(object owner, string name)
        {
            // Public properties only.
            return owner.GetType().GetProperty(name).GetValue(owner, null);
        }

        private static T Find<T>(Control root) where T : Control
        {
            // Throws when nothing matches, unlike the Find in GraphViewTests, which returns null.
            return FindAll<T>(root).First();
        }

        /// <summary>
        /// Depth-first with the parent before its children; nested matches are yielded too.
        /// </summary>
        private static IEnumerable<T> FindAll<T>(Control root) where T : Control
        {
            foreach (Control child in root.Controls)
            {
                if (child is T) yield return (T)child;
                foreach (T inner in FindAll<T>(child)) yield return inner;
            }
        }
    }
}
