namespace Agilent.B1500.Test.Operation.TracerTest {
    partial class FocusReactiveChannelConfigurationSetupUI {
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FocusReactiveChannelConfigurationSetupUI));
            function = new System.Windows.Forms.Label();
            mode = new System.Windows.Forms.Label();
            iName = new System.Windows.Forms.Label();
            vName = new System.Windows.Forms.Label();
            noEntry = new System.Windows.Forms.Label();
            unit = new System.Windows.Forms.Label();
            addButton = new System.Windows.Forms.Button();
            deleteButton = new System.Windows.Forms.Button();
            upButton = new System.Windows.Forms.Button();
            downButton = new System.Windows.Forms.Button();
            configurationButton = new System.Windows.Forms.Button();
            configurationPointing = new System.Windows.Forms.PictureBox();
            editors = new Agilent.B1500.Test.Operation.TracerTest.FocusReactiveChannelParamEditorCollection();
            ((System.ComponentModel.ISupportInitialize)(this.configurationPointing)).BeginInit();
            this.SuspendLayout();
            //
            // function
            //
            this.function.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.function.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.function.Location = new System.Drawing.Point(463, 3);
            this.function.Name = "function";
            this.function.Size = new System.Drawing.Size(85, 16);
            this.function.TabIndex = 10;
            this.function.Text = "Function";
            this.function.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // mode
            //
            this.mode.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.mode.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.mode.Location = new System.Drawing.Point(375, 3);
            this.mode.Name = "mode";
            this.mode.Size = new System.Drawing.Size(56, 16);
            this.mode.TabIndex = 9;
            this.mode.Text = "Mode";
            this.mode.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // iName
            //
            this.iName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.iName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.iName.Location = new System.Drawing.Point(295, 3);
            this.iName.Name = "iName";
            this.iName.Size = new System.Drawing.Size(75, 16);
            this.iName.TabIndex = 8;
            this.iName.Text = "I Name";
            this.iName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // vName
            //
            this.vName.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.vName.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.vName.Location = new System.Drawing.Point(207, 3);
            this.vName.Name = "vName";
            this.vName.Size = new System.Drawing.Size(72, 16);
            this.vName.TabIndex = 7;
            this.vName.Text = "V Name";
            this.vName.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // noEntry
            //
            this.noEntry.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.noEntry.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.noEntry.Location = new System.Drawing.Point(128, 40);
            this.noEntry.Name = "noEntry";
            this.noEntry.Size = new System.Drawing.Size(392, 24);
            this.noEntry.TabIndex = 12;
            this.noEntry.Text = "To add a channel parameter, press the [Add] button in this area.";
            //
            // unit
            //
            this.unit.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.unit.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.unit.Location = new System.Drawing.Point(103, 3);
            this.unit.Name = "unit";
            this.unit.Size = new System.Drawing.Size(50, 16);
            this.unit.TabIndex = 6;
            this.unit.Text = "Unit";
            this.unit.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            //
            // addButton
            //
            this.addButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.addButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addButton.Location = new System.Drawing.Point(570, 20);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(56, 28);
            this.addButton.TabIndex = 4;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Enter += new System.EventHandler(button_Enter);
            this.addButton.Leave += new System.EventHandler(button_Leave);
            //
            // deleteButton
            //
            this.deleteButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.deleteButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.deleteButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.deleteButton.Location = new System.Drawing.Point(570, 51);
            this.deleteButton.Name = "deleteButton";
            this.deleteButton.Size = new System.Drawing.Size(56, 28);
            this.deleteButton.TabIndex = 5;
            this.deleteButton.Text = "Delete";
            this.deleteButton.UseVisualStyleBackColor = true;
            this.deleteButton.Enter += new System.EventHandler(button_Enter);
            this.deleteButton.Leave += new System.EventHandler(button_Leave);
            //
            // upButton
            //
            this.upButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.upButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.upButton.Location = new System.Drawing.Point(9, 20);
            this.upButton.Name = "upButton";
            this.upButton.Size = new System.Drawing.Size(56, 28);
            this.upButton.TabIndex = 1;
            this.upButton.Text = "Up";
            this.upButton.UseVisualStyleBackColor = false;
            this.upButton.Enter += new System.EventHandler(button_Enter);
            this.upButton.Leave += new System.EventHandler(button_Leave);
            //
            // downButton
            //
            this.downButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.downButton.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.downButton.Location = new System.Drawing.Point(9, 51);
            this.downButton.Name = "downButton";
            this.downButton.Size = new System.Drawing.Size(56, 28);
            this.downButton.TabIndex = 2;
            this.downButton.Text = "Down";
            this.downButton.UseVisualStyleBackColor = false;
            this.downButton.Enter += new System.EventHandler(button_Enter);
            this.downButton.Leave += new System.EventHandler(button_Leave);
            //
            // configurationButton
            //
            this.configurationButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.configurationButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.configurationButton.Image = ((System.Drawing.Image)(resources.GetObject("configurationButton.Image")));
            this.configurationButton.Location = new System.Drawing.Point(626, 0);
            this.configurationButton.Name = "configurationButton";
            this.configurationButton.Size = new System.Drawing.Size(20, 20);
            this.configurationButton.TabIndex = 6;
            this.configurationButton.UseVisualStyleBackColor = true;
            this.configurationButton.Enter += new System.EventHandler(button_Enter);
            this.configurationButton.Leave += new System.EventHandler(button_Leave);
            //
            // configurationPointing
            //
            this.configurationPointing.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.configurationPointing.Image = ((System.Drawing.Image)(resources.GetObject("configurationPointing.Image")));
            this.configurationPointing.InitialImage = null;
            this.configurationPointing.Location = new System.Drawing.Point(582, 0);
            this.configurationPointing.Name = "configurationPointing";
            this.configurationPointing.Size = new System.Drawing.Size(32, 20);
            this.configurationPointing.TabIndex = 14;
            this.configurationPointing.TabStop = false;
            //
            // editors
            //
            this.editors.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.editors.AutoScroll = true;
            this.editors.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
            this.editors.Location = new System.Drawing.Point(71, 20);
            this.editors.Name = "editors";
            this.editors.Size = new System.Drawing.Size(492, 60);
            this.editors.TabIndex = 3;
            this.editors.WrapContents = false;
            //
            // FocusReactiveChannelConfigurationSetupUI
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Controls.Add(this.configurationPointing);
            this.Controls.Add(this.configurationButton);
            this.Controls.Add(this.noEntry);
            this.Controls.Add(this.editors);
            this.Controls.Add(this.downButton);
            this.Controls.Add(this.upButton);
            this.Controls.Add(this.deleteButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.function);
            this.Controls.Add(this.mode);
            this.Controls.Add(this.iName);
            this.Controls.Add(this.vName);
            this.Controls.Add(this.unit);
            this.Name = "FocusReactiveChannelConfigurationSetupUI";
            this.Size = new System.Drawing.Size(648, 84);
            ((System.ComponentModel.ISupportInitialize)(this.configurationPointing)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.ComponentModel.IContainer components;

        private System.Windows.Forms.Label function;
        private System.Windows.Forms.Label mode;
        private System.Windows.Forms.Label iName;
        private System.Windows.Forms.Label vName;
        private System.Windows.Forms.Label noEntry;
        private System.Windows.Forms.Label unit;
        private FocusReactiveChannelParamEditorCollection editors;
        private System.Windows.Forms.Button addButton;
        private System.Windows.Forms.Button deleteButton;
        private System.Windows.Forms.Button upButton;
        private System.Windows.Forms.Button downButton;
        private System.Windows.Forms.Button configurationButton;
        private System.Windows.Forms.PictureBox configurationPointing;
    }
}
