namespace Agilent.B1500.Test.Operation.TracerTest {
    partial class FocusReactiveIvTraceSetupUI {
        private System.ComponentModel.IContainer components;

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent() {
            this.measurementCommonSetupUI = new FocusReactiveIvTraceMeasurementCommonSetupUI();
            this.measurementIndividualSetupUI = new FocusReactiveIvTraceMeasurementIndividualSetupUI();
            this.graphSetupUI = new GraphSetupUI();
            this.titleSetupUI = new TitleSetupUI();
            this.channelDefinitionSetupUI = new FocusReactiveChannelConfigurationSetupUI();
            this.SuspendLayout();
            // 
            // measurementCommonSetupUI
            // 
            this.measurementCommonSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.measurementCommonSetupUI.Indents = new int[0];
            this.measurementCommonSetupUI.Location = new System.Drawing.Point(648, 480);
            this.measurementCommonSetupUI.Name = "measurementCommonSetupUI";
            this.measurementCommonSetupUI.Pulsed = false;
            this.measurementCommonSetupUI.Size = new System.Drawing.Size(126, 84);
            this.measurementCommonSetupUI.TabIndex = 5;
            // 
            // measurementIndividualSetupUI
            // 
            this.measurementIndividualSetupUI.BiasEnabled = true;
            this.measurementIndividualSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.measurementIndividualSetupUI.Location = new System.Drawing.Point(648, 24);
            this.measurementIndividualSetupUI.Name = "measurementIndividualSetupUI";
            this.measurementIndividualSetupUI.PrimaryEnabled = true;
            this.measurementIndividualSetupUI.SecondaryEnabled = true;
            this.measurementIndividualSetupUI.Size = new System.Drawing.Size(126, 456);
            this.measurementIndividualSetupUI.TabIndex = 4;
            // 
            // graphSetupUI
            // 
            this.graphSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.graphSetupUI.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.graphSetupUI.Location = new System.Drawing.Point(0, 24);
            this.graphSetupUI.Name = "graphSetupUI";
            this.graphSetupUI.Size = new System.Drawing.Size(648, 456);
            this.graphSetupUI.TabIndex = 2;
            // 
            // titleSetupUI
            // 
            this.titleSetupUI.Location = new System.Drawing.Point(0, 0);
            this.titleSetupUI.Name = "titleSetupUI";
            this.titleSetupUI.Size = new System.Drawing.Size(776, 24);
            this.titleSetupUI.TabIndex = 1;
            // 
            // channelDefinitionSetupUI
            // 
            this.channelDefinitionSetupUI.Add_Enabled = true;
            this.channelDefinitionSetupUI.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.channelDefinitionSetupUI.Delete_Enabled = true;
            this.channelDefinitionSetupUI.Down_Enabled = true;
            this.channelDefinitionSetupUI.Location = new System.Drawing.Point(0, 480);
            this.channelDefinitionSetupUI.Name = "channelDefinitionSetupUI";
            this.channelDefinitionSetupUI.Size = new System.Drawing.Size(648, 84);
            this.channelDefinitionSetupUI.TabIndex = 3;
            this.channelDefinitionSetupUI.Up_Enabled = true;
            // 
            // FocusReactiveIvTraceSetupUI
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.SystemColors.Control;
            this.Controls.Add(this.measurementCommonSetupUI);
            this.Controls.Add(this.measurementIndividualSetupUI);
            this.Controls.Add(this.channelDefinitionSetupUI);
            this.Controls.Add(this.graphSetupUI);
            this.Controls.Add(this.titleSetupUI);
            this.Name = "FocusReactiveIvTraceSetupUI";
            this.Size = new System.Drawing.Size(795, 566);
            this.ResumeLayout(false);
        }

        private TitleSetupUI titleSetupUI;
        private GraphSetupUI graphSetupUI;
        private FocusReactiveIvTraceMeasurementIndividualSetupUI measurementIndividualSetupUI;
        private FocusReactiveIvTraceMeasurementCommonSetupUI measurementCommonSetupUI;
        private FocusReactiveChannelConfigurationSetupUI channelDefinitionSetupUI;
    }
}
