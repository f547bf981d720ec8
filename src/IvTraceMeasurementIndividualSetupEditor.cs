/*
 * Builds one editor each for the primary sweep, secondary sweep and bias settings of a tracer
 * measurement, ties each editor to a collapsed and an expanded panel of the same individual-setup
 * UI, and exposes the editors through properties. Update, SetItemizer, SetMessenger and SetKeypad
 * pass the call on to all three sub-editors. Update then also copies each sub-editor's Enabled
 * state to the UI.
 */
using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Performance", "CA1815:OverrideEqualsAndOperatorEqualsOnValueTypes", Justification="UI controller is not value type.")]
    [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification="Though the action is empty at this time, ServiceInterface requires IDispose implementation to help evolution.")]
    public class IvTraceMeasurementIndividualSetupEditor : IItemizing, IMessaging, IDisposable
    {
        /// <exclude />
        private IIvTraceMeasurementIndividualSetupUI gui;
        /// <exclude />
        private IvTracePrimarySetupEditor primaryEditor;
        /// <exclude />
        private SecondarySetupEditor secondaryEditor;
        /// <exclude />
        private BiasSetupEditor biasEditor;

        /// <exclude />
        public IvTraceMeasurementIndividualSetupEditor(ISmuPrimarySweepSetting primary, ISmuSecondarySweepSetting secondary, ISmuBiasSetting bias, IIvTraceMeasurementIndividualSetupUI gui)
        {
            // Only gui is checked here, and the three settings are passed straight to AutoRef and
            // the sub-editors.
            if (gui == null)
            {
                throw new ArgumentNullException();
            }

            this.gui = gui;

            // Each setting is held in an AutoRef only while the sub-editors are being created, and
            // the using blocks dispose the three wrappers in reverse order when construction ends
            // or a constructor throws.
            using (new AutoRef(primary))
            using (new AutoRef(secondary))
            using (new AutoRef(bias))
            {
                primaryEditor = new IvTracePrimarySetupEditor(primary, this.gui.IvTraceCollapsedPrimarySetupUI, this.gui.IvTraceExpandedPrimarySetupUI);

                secondaryEditor = new SecondarySetupEditor(secondary, this.gui.CollapsedSecondarySetupUI, this.gui.ExpandedSecondarySetupUI);
				biasEditor = new BiasSetupEditor(bias, this.gui.CollapsedBiasSetupUI, this.gui.ExpandedBiasSetupUI);
			}

            // The enabled flags are read from the sub-editors after construction, so the panels
            // start in the state those editors report.
            gui.PrimaryEnabled = primaryEditor.Enabled;
			gui.SecondaryEnabled = secondaryEditor.Enabled;
			gui.BiasEnabled = biasEditor.Enabled;
		}

        /// <exclude />
        [System.Diagnostics.CodeAnalysis.SuppressMessage("Microsoft.Design", "CA1063:ImplementIDisposableCorrectly", Justification="Though it is empty at this time, ServiceInterface requires IDispose implementation to help evolution.")]
        public void Dispose()
        {
        }

        /// <exclude />
        public IvTracePrimarySetupEditor Primary
        {
            get
            {
                return primaryEditor;
            }
        }

        /// <exclude />
        public SecondarySetupEditor Secondary
        {
            get
            {
                return secondaryEditor;
            }
        }

        /// <exclude />
        public BiasSetupEditor Bias
        {
            get
            {
                return biasEditor;
            }
        }

        /// <exclude />
        public void Update()
        {
            // The sub-editors are updated first so their Enabled values are current before being
            // copied.
            primaryEditor.Update();
            secondaryEditor.Update();
            biasEditor.Update();

            // The three flag changes are made between SuspendLayout and ResumeLayout so the UI can
            // lay out once for all of them.
            gui.SuspendLayout();
            gui.PrimaryEnabled = primaryEditor.Enabled;
            gui.SecondaryEnabled = secondaryEditor.Enabled;
            gui.BiasEnabled = biasEditor.Enabled;
            gui.ResumeLayout();
        }

        /// <exclude />
        public void SetItemizer(IItemizer itemizer)
        {
            // The same itemizer object is shared by all three sub-editors, and SetMessenger and
            // SetKeypad share their argument the same way.
            primaryEditor.SetItemizer(itemizer);
            secondaryEditor.SetItemizer(itemizer);
            biasEditor.SetItemizer(itemizer);
		  }

        /// <exclude />
        public void SetMessenger(IMessenger messenger)
        {
            primaryEditor.SetMessenger(messenger);
            secondaryEditor.SetMessenger(messenger);
            biasEditor.SetMessenger(messenger);
        }

        /// <exclude />
        public void SetKeypad(NumericKeyPad keypad)
        {
            primaryEditor.SetKeypad(keypad);
            secondaryEditor.SetKeypad(keypad);
            biasEditor.SetKeypad(keypad);
        }
    }
}
