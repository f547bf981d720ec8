/*
 * Holds five input fields handed in by a caller and exposes only each field's Left coordinate, so
 * a caller can line other controls up with them. Each property reads the field on every access, so
 * a later move of a field shows up in the next read.
 */
using Agilent.B1500.GuiModels ;

namespace Agilent.B1500.Test.Operation.TracerTest 
{
    public class FieldLocations
    {
        private FocusReactiveIconicComboBoxDescriptorField unitTextBoxField ;
        private FocusReactiveIconicTextBoxStringField vNameField ;
        private FocusReactiveIconicTextBoxStringField iNameField ;
        private FocusReactiveIconicComboBoxDescriptorField modeTextBoxField ;
        private FocusReactiveIconicComboBoxDescriptorField functionField ;

        /// <summary>
        /// Stores the references as given, with no null checks; a null argument only fails later,
        /// when its Left property is read.
        /// </summary>
        public FieldLocations(
            FocusReactiveIconicComboBoxDescriptorField unitTextBox,
            FocusReactiveIconicTextBoxStringField vNameBox,
            FocusReactiveIconicTextBoxStringField iNameBox,
            FocusReactiveIconicComboBoxDescriptorField modeTextBox,
            FocusReactiveIconicComboBoxDescriptorField functionBox)
        {
            unitTextBoxField = unitTextBox ;
            vNameField = vNameBox ;
            iNameField = iNameBox ;
            modeTextBoxField = modeTextBox ;
            functionField = functionBox ;
        }
                
        public int UnitTextBoxLeft { get { return unitTextBoxField.Left ; } }
        public int VNameLeft { get { return vNameField.Left ; } }
        public int INameLeft { get { return iNameField.Left ; } }
        public int ModeTextBoxLeft { get { return modeTextBoxField.Left ; } }
        public int FunctionLeft { get { return functionField.Left ; } }
    }
}
