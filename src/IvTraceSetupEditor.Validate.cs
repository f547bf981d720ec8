/*
 * Forwards itemizer and messenger objects from this editor to its sub-editors.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {
    using Agilent.B1500.GuiModels;

    public partial class IvTraceSetupEditor {
        #region public methods
        /// <summary>
        /// Only this method tolerates a null title editor; the other two call each of their
        /// sub-editors without a check.
        /// </summary>
        public void SetupTitleValidateField() {
            if (titleEditor != null) {
                titleEditor.SetupTitleValidateField();
            }
        }

        /// <summary>
        /// Reaches five sub-editors; neither the tracer nor the arithmetic editor gets the
        /// itemizer, while SetMessenger below also reaches the tracer.
        /// </summary>
        public void SetItemizer(IItemizer itemizer) {
            titleEditor.SetItemizer(itemizer);
            channelController.SetItemizer(itemizer);
            measurementIndividualEditor.SetItemizer(itemizer);
            measurementCommonEditor.SetItemizer(itemizer);
            graphEditor.SetItemizer(itemizer);
        }

        public void SetMessenger(IMessenger messenger) {
            titleEditor.SetMessenger(messenger);
            channelController.SetMessenger(messenger);
            measurementIndividualEditor.SetMessenger(messenger);
            measurementCommonEditor.SetMessenger(messenger);
            graphEditor.SetMessenger(messenger);
            tracer.SetMessenger(messenger);
        }
        #endregion
    }
}
