namespace Agilent.B1500.Test.Operation.TracerTest
{
    partial class TracerTestSetupUIBase
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
        }
    }
}
