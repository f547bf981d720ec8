namespace Agilent.B1500.Test.Operation.TracerTest
{
    partial class FocusReactiveChannelParamEditorCollection
    {
        #region Designer Generated Code
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
        }

        System.Windows.Forms.Control.ControlCollection GuiModels.Composition.IParamEditorCollectionUI.Controls
        {
            get { return this.Controls; }
        }
        #endregion
    }
}
