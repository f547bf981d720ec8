namespace Agilent.B1500.Test.Operation.TracerTest
{
    partial class GraphCanvas
    {
        private System.ComponentModel.IContainer components;

        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
        }
    }
}
