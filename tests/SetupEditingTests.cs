using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.Test.Operation.TracerTest;
using TracerHost;
using Xunit;

namespace TracerTest.Tests
{
    /// <summary>
    /// Edits the measurement setup through the panels the coordinator builds, as a user types and
    /// clicks, and checks the setting behind each field.
    /// </summary>
    public class SetupEditingTests
    {
        #region jobs

        [Fact]
        public void ChannelsAreAddedMovedAndDeletedThroughThePane()
        {
            using (Host host = new Host())
            {
                ChannelConfiguration channels = host.Tracer.Configuration;
                FocusReactiveChannelConfigurationSetupUI pane = Pane(host);

                IDescriptorFieldCoordinator biasUnit = Individual(host).CollapsedBiasSetupUI.UnitFieldCoordinator;
                // The host starts with every unit assigned, so adding stays disabled until a
                // channel is deleted.
                Assert.False(((Button)Private(pane, "addButton")).Enabled, "all units are in use");

                // Delete acts on the selected channel; index 3 holds SMU4.
                SelectChannel(host, 3);
                Click(pane, "deleteButton");
                Assert.Equal(new[] { "SMU1", "SMU2", "SMU3" }, Units(channels));
                // The bias unit choices follow the configuration, losing the deleted unit here and
                // regaining it once it is added back.
                Assert.DoesNotContain("SMU4", Choices(host, biasUnit));

                Click(pane, "addButton");
                ContextMenuStrip menu = (ContextMenuStrip)Private(pane, "additionalItemSelector");
                // The add button opens this menu of free units; clicking an item adds that unit.
                menu.Items.Cast<ToolStripItem>().First(x => x.Text == "SMU4").PerformClick();
                host.Pump();
                // The new channel lands at index 2, ahead of SMU3, not at the end.
                Assert.Equal(new[] { "SMU1", "SMU2", "SMU4", "SMU3" }, Units(channels));
                Assert.Contains("SMU4", Choices(host, biasUnit));

                SelectChannel(host, 0);
                Click(pane, "downButton");
                // SMU1 moves one place down; the selection goes with it, so up brings the same
                // channel back.
                Assert.Equal(new[] { "SMU2", "SMU1", "SMU4", "SMU3" }, Units(channels));
                Click(pane, "upButton");
                Assert.Equal(new[] { "SMU1", "SMU2", "SMU4", "SMU3" }, Units(channels));
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void ChannelFieldsReachTheAssignmentAndTheSweepPanelsFollow()
        {
            using (Host host = new Host())
            {
                ChannelAssignment first = host.Tracer.Configuration.Find(x => x.Unit.Name == "SMU1");
                // Editor 0 edits the SMU1 assignment found above.
                Control editor = ChannelEditor(host, 0);

                TypeText(editor, "vNameField", "VD");
                TypeText(editor, "iNameField", "ID");
                Assert.Equal("VD", first.VName);
                Assert.Equal("ID", first.IName);

                Choose(Combo(editor, "modeField"), "I");
                Assert.Equal(SmuOutputMode.Current, first.OutputMode);
                // Switching the channel to current output makes the primary stop field show
                // amperes.
                Assert.EndsWith("A", Field(host, Individual(host).IvTraceCollapsedPrimarySetupUI.StopFieldCoordinator).Text);

                Choose(Combo(editor, "functionField"), "CONST");
                Assert.Equal("CONST", first.Function.Name);
                // With a CONST function the primary setup reports itself disabled.
                Assert.False(Individual(host).PrimaryEnabled);

                Choose(Combo(editor, "unitField"), "SMU4");
                Assert.Equal("SMU4", first.Unit.Name);
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void TitleIsTakenOnValidateAndShown()
        {
            using (Host host = new Host())
            {
                TextBoxStringField title = All(host.Window).OfType<TextBoxStringField>()
                    .Single(x => x.Coordinator == ((IIvTraceSetupUI)host.Editor.UI).TitleSetupUI.TitleFieldCoordinator);
                title.Text = "Id-Vg at 2 V";
                // The coordinator's validate call copies the field text into the setup name; the
                // field still shows the text afterwards.
                host.Coordinator.SetupTitleValidateField();
                Assert.Equal("Id-Vg at 2 V", ((TracerSetup)host.Fixture.Setup).Name);
                Assert.Equal("Id-Vg at 2 V", title.Text);
            }
        }

        [Fact]
        public void PrimaryFieldsReachTheSweepAndTheNextTrace()
        {
            using (Host host = new Host())
            {
                IIvTraceCollapsedPrimarySetupUI collapsed = Individual(host).IvTraceCollapsedPrimarySetupUI;
                IIvTraceExpandedPrimarySetupUI expanded = Individual(host).IvTraceExpandedPrimarySetupUI;
                SweepChannelSetting channel = host.Tracer.PrimarySetting.Assignment.PrimaryFunction;

                TypeInto(host, collapsed.NoOfStepsFieldCoordinator, "11");
                TypeInto(host, collapsed.ComplianceFieldCoordinator, "1.5m");
                // Stop stays at its default 3 V, so the step is (3 - 0.5) / (11 - 1) = 0.25 V,
                // shown as 250m.
                TypeInto(host, expanded.StartFieldCoordinator, "500m");
                Assert.Equal(11, host.Tracer.PrimaryCommon.StepCount.Value);
                Assert.Equal(1.5e-3, channel.Compliance.Value, 12);
                Assert.Equal(0.5, channel.Start.Value, 6);
                Assert.Equal("11", Field(host, expanded.NoOfStepsFieldCoordinator).Text);
                Assert.StartsWith("250", Field(host, expanded.StepFieldCoordinator).Text);

                host.Run(host.Coordinator.StartSingleTracing);
                // The fifth curve of the trace; each curve holds one point per primary step, 11
                // here.
                var curve = host.Editor.WorkingTrack.Value[4];
                Assert.Equal(11, curve.Length);
                // The 1e-9 slack allows for rounding in the measured current.
                Assert.True(curve.Max(x => x.Y.Value) <= 1.5e-3 + 1e-9, "the compliance clips the current");
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void SecondaryFieldsReachTheSweepAndTheNextTrace()
        {
            using (Host host = new Host())
            {
                ICollapsedSecondarySetupUI collapsed = Individual(host).CollapsedSecondarySetupUI;
                IExpandedSecondarySetupUI expanded = Individual(host).ExpandedSecondarySetupUI;

                // Goes through the Enter key handler rather than ValidateField, so that path is
                // covered too.
                TypeAndPressEnter(host, collapsed.NoOfStepsFieldCoordinator, "3");
                TypeInto(host, expanded.StopFieldCoordinator, "2.5");
                TypeInto(host, expanded.ComplianceFieldCoordinator, "20m");
                Assert.Equal(3, host.Tracer.SecondaryCommon.StepCount.Value);
                Assert.Equal(2.5, host.Tracer.SecondarySetting.Assignment.SecondaryFunction.Stop.Value, 6);
                Assert.Equal(0.02, host.Tracer.SecondarySetting.Assignment.SecondaryFunction.Compliance.Value, 12);
                Assert.Equal("3", Field(host, expanded.NoOfStepsFieldCoordinator).Text);

                host.Run(host.Coordinator.StartSingleTracing);
                // One curve per secondary step: three steps give three curves.
                Assert.Equal(3, host.Editor.WorkingTrack.Value.Length);
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void BiasFieldsReachTheChosenUnit()
        {
            using (Host host = new Host())
            {
                // SMU3 is put into V mode before the bias panels are read; its assignment holds
                // the bias setting checked below.
                Choose(Combo(ChannelEditor(host, 2), "modeField"), "V");
                ICollapsedBiasSetupUI collapsed = Individual(host).CollapsedBiasSetupUI;
                IExpandedBiasSetupUI expanded = Individual(host).ExpandedBiasSetupUI;
                BiasChannelSetting bias = host.Tracer.Configuration.Find(x => x.Unit.Name == "SMU3").BiasFunction;

                TypeAndPressEnter(host, collapsed.SourceFieldCoordinator, "-1.5");
                TypeInto(host, expanded.ComplianceFieldCoordinator, "2m");
                Assert.Equal(-1.5, bias.Source.Value, 6);
                Assert.Equal(2e-3, bias.Compliance.Value, 12);
                Assert.StartsWith("-1.5", Field(host, expanded.SourceFieldCoordinator).Text);
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void CommonTimingFieldsReachTheStepSetting()
        {
            using (Host host = new Host())
            {
                IIvTraceMeasurementCommonSetupUI common = ((IIvTraceSetupUI)host.Editor.UI).MeasurementCommonSetupUI;
                StepCommonSetting step = host.Tracer.CommonSetting.StepCommon;

                // Period, measurement time and delay land in StepTime, ApertureTime and
                // ApertureDelay of the step setting.
                TypeInto(host, common.PeriodTimeFieldCoordinator, "20m");
                TypeInto(host, common.MeasurementTimeFieldCoordinator, "2m");
                TypeInto(host, common.MeasurementDelayFieldCoordinator, "5m");
                Assert.Equal(0.02, step.StepTime.Value, 9);
                Assert.Equal(0.002, step.ApertureTime.Value, 9);
                Assert.Equal(0.005, step.ApertureDelay.Value, 9);
                // Read back in seconds with the m prefix.
                Assert.Equal("2ms", Field(host, common.MeasurementTimeFieldCoordinator).Text);
                Assert.Empty(host.Messages);
            }
        }

        #endregion

        #region rules

        [Theory]
        [InlineData("abc")]
        [InlineData("1.5 x 2")]
        public void UnparsableTextIsReportedAndTheOldValueStays(string text)
        {
            using (Host host = new Host())
            {
                INumericTextFieldCoordinator stop = Individual(host).IvTraceExpandedPrimarySetupUI.StopFieldCoordinator;
                // Neither text parses; exactly one message is reported, the stop keeps its 3 V,
                // and the field shows that value again.
                TypeInto(host, stop, text);
                Assert.Single(host.Messages);
                Assert.Equal(3, host.Tracer.PrimarySetting.Assignment.PrimaryFunction.Stop.Value, 6);
                Assert.Equal("3V", Field(host, stop).Text);
            }
        }

        [Fact]
        public void ValueBeyondTheLimitIsClampedBySetting()
        {
            using (Host host = new Host())
            {
                INumericTextFieldCoordinator compliance = Individual(host).IvTraceCollapsedPrimarySetupUI.ComplianceFieldCoordinator;
                // 5 A is past the current limit; the setting clamps it to MaxCurrent, which the
                // field shows as 100mA.
                TypeInto(host, compliance, "5");
                Assert.Equal(Quantities.MaxCurrent, host.Tracer.PrimarySetting.Assignment.PrimaryFunction.Compliance.Value, 12);
                Assert.Equal("100mA", Field(host, compliance).Text);
            }
        }

        [Fact]
        public void ExpandedPrimaryStopReachesTheSettingAndTheCollapsedPanel()
        {
            using (Host host = new Host())
            {
                TypeInto(host, Individual(host).IvTraceExpandedPrimarySetupUI.StopFieldCoordinator, "1.5");
                Assert.Equal(1.5, host.Tracer.PrimarySetting.Assignment.PrimaryFunction.Stop.Value, 6);
                Assert.Equal("1.5V", Field(host, Individual(host).IvTraceCollapsedPrimarySetupUI.StopFieldCoordinator).Text);
            }
        }

        [Fact]
        public void SweepModeChosenInOnePanelShowsInTheOther()
        {
            using (Host host = new Host())
            {
                // Chosen in the collapsed panel; the expanded panel must show the same mode.
                Choose(Combo(host, Individual(host).IvTraceCollapsedPrimarySetupUI.ModeFieldCoordinator), "DOUBLE");
                Assert.True(host.Tracer.PrimaryCommon.DoubleSweep);
                Assert.Equal("DOUBLE", Combo(host, Individual(host).IvTraceExpandedPrimarySetupUI.ModeFieldCoordinator).Text);
                host.Run(host.Coordinator.StartSingleTracing);
                // The double sweep runs out and back, so the first curve holds 62 points.
                Assert.Equal(62, host.Editor.WorkingTrack.Value[0].Length);
            }
        }

        [Fact]
        public void PulsedChannelShowsPulseFieldsAndPulseChangesUpdateTheCommonTiming()
        {
            using (Host host = new Host())
            {
                // VPULSE on the first channel switches both the expanded primary and the common
                // panels to their pulse fields.
                Choose(Combo(ChannelEditor(host, 0), "modeField"), "VPULSE");
                IIvTraceExpandedPrimarySetupUI expanded = Individual(host).IvTraceExpandedPrimarySetupUI;
                IIvTraceMeasurementCommonSetupUI common = ((IIvTraceSetupUI)host.Editor.UI).MeasurementCommonSetupUI;
                Assert.True(expanded.Pulsed);
                Assert.True(common.Pulsed);

                // A pulse change makes the common fields read the timing again.
                host.Tracer.CommonSetting.PulseCommon.PulsePeriod = new QualifiedDouble(0.02);
                TypeInto(host, expanded.PulseWidthFieldCoordinator, "2m");
                Assert.Equal(2e-3, host.Tracer.PrimarySetting.Assignment.Pulse.Duration.Value, 9);
                // The 20ms is the period set on the model above; that field itself was never
                // edited.
                Assert.Equal("20ms", Field(host, common.PeriodTimeFieldCoordinator).Text);
                TypeInto(host, common.PeriodTimeFieldCoordinator, "50m");
                // In pulse mode the common period field writes PulsePeriod of the pulse setting.
                Assert.Equal(0.05, host.Tracer.CommonSetting.PulseCommon.PulsePeriod.Value, 9);
                Assert.Empty(host.Messages);
            }
        }

        [Fact]
        public void ExpandedPrimaryOffersTheOutputVoltageComparisonOnlyWhenTheChannelCompares()
        {
            using (Host host = new Host())
            {
                // Only the case without comparison is covered.
                Assert.False(Individual(host).IvTraceExpandedPrimarySetupUI.OutputVCompOperable, "the channels offer no comparison");
            }
        }

        [Fact]
        public void PolarityLimitClampsTheStartAndRefreshesBothPanels()
        {
            using (Host host = new Host())
            {
                IIvTraceExpandedPrimarySetupUI expanded = Individual(host).IvTraceExpandedPrimarySetupUI;
                // -1 is accepted while no polarity limit is set.
                TypeInto(host, expanded.StartFieldCoordinator, "-1");
                Assert.Equal(-1, host.Tracer.PrimarySetting.Assignment.PrimaryFunction.Start.Value, 6);

                ((Button)Private(expanded.StartPolarity, "button")).PerformClick();
                // One click on the start polarity button sets the limit to Positive and clamps -1
                // up to 0.
                Assert.Equal(LimitationByPolarity.Positive, host.Tracer.PrimarySetting.Assignment.PrimaryFunction.LimitationByPolarity);
                Assert.Equal(0, host.Tracer.PrimarySetting.Assignment.PrimaryFunction.Start.Value, 6);
                Assert.Equal("0V", Field(host, expanded.StartFieldCoordinator).Text);
                // The limit belongs to the sweep, so the collapsed panel's stop polarity button
                // shows + as well.
                Assert.Equal("+", ((Button)Private(Individual(host).IvTraceCollapsedPrimarySetupUI.StopPolarity, "button")).Text);
            }
        }

        [Fact]
        public void SecondaryAndBiasPolarityLimitsClampTheirValues()
        {
            using (Host host = new Host())
            {
                Choose(Combo(ChannelEditor(host, 2), "modeField"), "V");
                TypeInto(host, Individual(host).CollapsedSecondarySetupUI.StopFieldCoordinator, "-2");
                // Both values start below zero so that the clicks below visibly clamp them.
                TypeInto(host, Individual(host).CollapsedBiasSetupUI.SourceFieldCoordinator, "-2");

                ((Button)Private(Individual(host).CollapsedSecondarySetupUI.StopPolarity, "button")).PerformClick();
                ((Button)Private(Individual(host).CollapsedBiasSetupUI.SourcePolarity, "button")).PerformClick();
                // Each button limits its own value, and the expanded panels show the clamped 0V.
                Assert.Equal(0, host.Tracer.SecondarySetting.Assignment.SecondaryFunction.Stop.Value, 6);
                Assert.Equal(0, host.Tracer.Configuration.Find(x => x.Unit.Name == "SMU3").BiasFunction.Source.Value, 6);
                Assert.Equal("0V", Field(host, Individual(host).ExpandedSecondarySetupUI.StopFieldCoordinator).Text);
                Assert.Equal("0V", Field(host, Individual(host).ExpandedBiasSetupUI.SourceFieldCoordinator).Text);
            }
        }

        [Fact]
        public void DataNamesPointAtTheForcedOrComplianceFields()
        {
            using (Host host = new Host())
            {
                INotchDataUser primary = PrimaryEditor(host);
                IIvTraceCollapsedPrimarySetupUI collapsed = Individual(host).IvTraceCollapsedPrimarySetupUI;
                // In V mode V1 maps to the forced stop field and I1 to the compliance.
                Assert.Contains(collapsed.StopFieldCoordinator, primary.QueryCorrespondents(new Descriptor("V1")));
                Assert.Contains(collapsed.ComplianceFieldCoordinator, primary.QueryCorrespondents(new Descriptor("I1")));

                Choose(Combo(ChannelEditor(host, 0), "modeField"), "I");
                // Current mode swaps them: I1 is now forced and V1 is the compliance.
                Assert.Contains(collapsed.ComplianceFieldCoordinator, primary.QueryCorrespondents(new Descriptor("V1")));
                Assert.Contains(collapsed.StopFieldCoordinator, primary.QueryCorrespondents(new Descriptor("I1")));
                // V2 has no field in the primary editor.
                Assert.Empty(primary.QueryCorrespondents(new Descriptor("V2")));
            }
        }

        [Fact]
        public void MeasurementTimeFactorFlagDropsTheTimeUnit()
        {
            HostOptions options = new HostOptions();
            TracerTestSetupUIBase ui = new TracerTestSetupUIBase();
            using (Form window = new Form())
            {
                window.Controls.Add(ui);
                // Built by hand to pass true as the last constructor argument; with it the field
                // shows plain 1m and keeps 2m without a time unit.
                using (TracerTestSetupCoordinator coordinator = new TracerTestSetupCoordinator(new BenchFixture(options), ui, options, true))
                {
                    window.Show();
                    // The editor is private to the coordinator, so it is read by reflection.
                    ISetupEditor editor = (ISetupEditor)typeof(TracerTestSetupCoordinator).GetField("editor", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(coordinator);
                    INumericTextFieldCoordinator time = ((IIvTraceSetupUI)editor.UI).MeasurementCommonSetupUI.MeasurementTimeFieldCoordinator;
                    TextBoxNumericField field = All(window).OfType<TextBoxNumericField>().Single(x => x.Coordinator == time);
                    Assert.Equal("1m", field.Text);
                    field.Text = "2m";
                    time.ValidateField();
                    Assert.Equal("2m", field.Text);
                    coordinator.FinishOperation();
                }
            }
        }

        #endregion

        #region helpers

        private static IIvTraceMeasurementIndividualSetupUI Individual(Host host)
        {
            return ((IIvTraceSetupUI)host.Editor.UI).MeasurementIndividualSetupUI;
        }

        private static INotchDataUser PrimaryEditor(Host host)
        {
            return ((INotchDataUserPredicate)host.Editor).Predicate()[0];
        }

        /// <summary>
        /// Depth first, each parent before its children; the root itself is not returned.
        /// </summary>
        private static IEnumerable<Control> All(Control root)
        {
            foreach (Control child in root.Controls)
            {
                yield return child;
                foreach (Control inner in All(child)) yield return inner;
            }
        }

        /// <summary>The window's controls and the folded-away panels of the sweep and bias folders.</summary>
        private static IEnumerable<Control> Controls(Host host)
        {
            IIvTraceMeasurementIndividualSetupUI individual = Individual(host);
            Control[] panels = { (Control)individual.IvTraceCollapsedPrimarySetupUI, (Control)individual.IvTraceExpandedPrimarySetupUI,
                (Control)individual.CollapsedSecondarySetupUI, (Control)individual.ExpandedSecondarySetupUI,
                (Control)individual.CollapsedBiasSetupUI, (Control)individual.ExpandedBiasSetupUI };
            // The folded-away panels can lie outside the window's tree, so they are walked too;
            // Distinct drops controls reached both ways.
            return All(host.Window).Concat(panels.SelectMany(All)).Distinct();
        }

        private static TextBoxNumericField Field(Host host, INumericTextFieldCoordinator coordinator)
        {
            // Single throws unless exactly one field is bound to the coordinator.
            return Controls(host).OfType<TextBoxNumericField>().Single(x => x.Coordinator == coordinator);
        }

        /// <summary>Types the text into the field and applies it as Enter does.</summary>
        private static void TypeInto(Host host, INumericTextFieldCoordinator coordinator, string text)
        {
            // No key event is sent; ValidateField applies the text directly.
            Field(host, coordinator).Text = text;
            ((ITextFieldCoordinator)coordinator).ValidateField();
            host.Pump();
        }

        /// <summary>Types the text into the field and presses Enter in it, as a user does.</summary>
        private static void TypeAndPressEnter(Host host, INumericTextFieldCoordinator coordinator, string text)
        {
            TextBoxNumericField field = Field(host, coordinator);
            field.Text = text;
            // OnKeyDown is protected on Control, so the Enter key is raised through reflection.
            typeof(Control).GetMethod("OnKeyDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(field, new object[] { new KeyEventArgs(Keys.Enter) });
            host.Pump();
        }

        private static ComboBoxDescriptorField Combo(Host host, IDescriptorFieldCoordinator coordinator)
        {
            return Controls(host).OfType<ComboBoxDescriptorField>().Single(x => x.Coordinator == coordinator);
        }

        private static ComboBoxDescriptorField Combo(Control editor, string name)
        {
            // The iconic combo wraps the real one; its FocusedField carries the items and the
            // selection.
            return ((FocusReactiveIconicComboBoxDescriptorField)Private(editor, name)).FocusedField;
        }

        private static void Choose(ComboBoxDescriptorField combo, string name)
        {
            // An unknown name yields -1, which clears the selection instead of throwing.
            combo.SelectedIndex = Array.FindIndex(combo.Items, x => x.ToString() == name);
            // Queued window messages are handled before the caller checks the setting.
            Application.DoEvents();
        }

        private static string[] Choices(Host host, IDescriptorFieldCoordinator coordinator)
        {
            return Combo(host, coordinator).Items.Select(x => x.ToString()).ToArray();
        }

        private static void TypeText(Control editor, string name, string text)
        {
            TextBoxStringField field = ((FocusReactiveIconicTextBoxStringField)Private(editor, name)).FocusedField;
            field.Text = text;
            field.Coordinator.ValidateField();
        }

        private static FocusReactiveChannelConfigurationSetupUI Pane(Host host)
        {
            return (FocusReactiveChannelConfigurationSetupUI)((IIvTraceSetupUI)host.Editor.UI).ChannelParamCollectionEditPane;
        }

        private static Control ChannelEditor(Host host, int index)
        {
            return (Control)Pane(host).Editors[index];
        }

        private static void SelectChannel(Host host, int index)
        {
            ((RadioButton)Private(ChannelEditor(host, index), "selectedRadioButton")).PerformClick();
            host.Pump();
        }

        private static void Click(Control owner, string button)
        {
            ((Button)Private(owner, button)).PerformClick();
            Application.DoEvents();
        }

        private static string[] Units(ChannelConfiguration channels)
        {
            return Enumerable.Range(0, channels.Count).Select(i => channels[i].Unit.Name).ToArray();
        }

        private static object Private(object owner, string name)
        {
            // GetField with NonPublic does not return private fields declared on a base type, so
            // each type up the chain is asked.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.NonPublic | BindingFlags.Instance);
                if (field != null) return field.GetValue(owner);
            }
            // Reached only when no type in the chain declares the field, so a renamed field fails
            // the test outright.
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        #endregion
    }
}
