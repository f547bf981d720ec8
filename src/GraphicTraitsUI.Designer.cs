using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
   partial class GraphicTraitsUI
   {
      private System.ComponentModel.IContainer components = null;

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
         {
            components.Dispose();
         }
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.optionArea = new System.Windows.Forms.FlowLayoutPanel();
         this.colorSchemeTitle = new System.Windows.Forms.Label();
         this.colorScheme = new System.Windows.Forms.ComboBox();
         this.background = new Agilent.B1500.Test.Operation.TracerTest.ColorOptionUI();
         this.frame = new Agilent.B1500.Test.Operation.TracerTest.ColorOptionUI();
         this.axis = new Agilent.B1500.Test.Operation.TracerTest.ColorOptionUI();
         this.grid = new Agilent.B1500.Test.Operation.TracerTest.PenOptionUI();
         this.text = new Agilent.B1500.Test.Operation.TracerTest.ColorOptionUI();
         this.marker = new Agilent.B1500.Test.Operation.TracerTest.ColorOptionUI();
         this.line = new Agilent.B1500.Test.Operation.TracerTest.ColorOptionUI();
         this.workingTrace = new Agilent.B1500.Test.Operation.TracerTest.PenOptionUI();
         this.trackingTrace = new Agilent.B1500.Test.Operation.TracerTest.PenOptionUI();
         this.referenceTrace = new Agilent.B1500.Test.Operation.TracerTest.PenOptionUI();
         this.markerFormat = new System.Windows.Forms.GroupBox();
         this.markerEng = new System.Windows.Forms.RadioButton();
         this.markerSci = new System.Windows.Forms.RadioButton();
         this.markerDigitsTitle = new System.Windows.Forms.Label();
         this.markerDigits = new Agilent.B1500.GuiModels.TextBoxNumericField();
         this.monitorFormat = new System.Windows.Forms.GroupBox();
         this.monitorEng = new System.Windows.Forms.RadioButton();
         this.monitorSci = new System.Windows.Forms.RadioButton();
         this.monitorDigitsTitle = new System.Windows.Forms.Label();
         this.monitorDigits = new Agilent.B1500.GuiModels.TextBoxNumericField();
         this.interceptFormat = new System.Windows.Forms.GroupBox();
         this.interceptEng = new System.Windows.Forms.RadioButton();
         this.interceptSci = new System.Windows.Forms.RadioButton();
         this.interceptDigitsTitle = new System.Windows.Forms.Label();
         this.interceptDigits = new Agilent.B1500.GuiModels.TextBoxNumericField();
         this.previousTrace = new System.Windows.Forms.GroupBox();
         this.clearTrace = new System.Windows.Forms.CheckBox();
         this.retainTrace = new System.Windows.Forms.CheckBox();
         this.applyButton = new System.Windows.Forms.Button();
         this.cancelButton = new System.Windows.Forms.Button();
         this.resetButton = new System.Windows.Forms.Button();
         this.optionArea.SuspendLayout();
         this.markerFormat.SuspendLayout();
         this.monitorFormat.SuspendLayout();
         this.interceptFormat.SuspendLayout();
         this.previousTrace.SuspendLayout();
         this.SuspendLayout();
         // 
         // optionArea
         // 
         this.optionArea.Controls.Add(this.colorSchemeTitle);
         this.optionArea.Controls.Add(this.colorScheme);
         this.optionArea.Controls.Add(this.background);
         this.optionArea.Controls.Add(this.frame);
         this.optionArea.Controls.Add(this.axis);
         this.optionArea.Controls.Add(this.grid);
         this.optionArea.Controls.Add(this.text);
         this.optionArea.Controls.Add(this.marker);
         this.optionArea.Controls.Add(this.line);
         this.optionArea.Controls.Add(this.workingTrace);
         this.optionArea.Controls.Add(this.trackingTrace);
         this.optionArea.Controls.Add(this.referenceTrace);
         this.optionArea.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
         this.optionArea.Location = new System.Drawing.Point(0, 0);
         this.optionArea.Name = "optionArea";
         this.optionArea.Size = new System.Drawing.Size(205, 338);
         this.optionArea.TabIndex = 0;
         this.optionArea.WrapContents = false;
         // 
         // colorSchemeTitle
         // 
         this.colorSchemeTitle.Location = new System.Drawing.Point(3, 3);
         this.colorSchemeTitle.Margin = new System.Windows.Forms.Padding(3, 3, 3, 0);
         this.colorSchemeTitle.Name = "colorSchemeTitle";
         this.colorSchemeTitle.Size = new System.Drawing.Size(196, 16);
         this.colorSchemeTitle.TabIndex = 0;
         this.colorSchemeTitle.Text = "Color Scheme :";
         // 
         // colorScheme
         // 
         this.colorScheme.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
         this.colorScheme.FormattingEnabled = true;
         this.colorScheme.Location = new System.Drawing.Point(109, 19);
         this.colorScheme.Margin = new System.Windows.Forms.Padding(109, 0, 3, 3);
         this.colorScheme.Name = "colorScheme";
         this.colorScheme.Size = new System.Drawing.Size(90, 23);
         this.colorScheme.TabIndex = 1;
         this.colorScheme.SelectedIndexChanged += new System.EventHandler(this.SelectColorScheme);
         // 
         // background
         // 
         this.background.Location = new System.Drawing.Point(0, 45);
         this.background.Margin = new System.Windows.Forms.Padding(0);
         this.background.Name = "background";
         this.background.Size = new System.Drawing.Size(144, 28);
         this.background.TabIndex = 2;
         this.background.Title = "Background";
         // 
         // frame
         // 
         this.frame.Location = new System.Drawing.Point(0, 73);
         this.frame.Margin = new System.Windows.Forms.Padding(0);
         this.frame.Name = "frame";
         this.frame.Size = new System.Drawing.Size(144, 28);
         this.frame.TabIndex = 3;
         this.frame.Title = "Frame";
         // 
         // axis
         // 
         this.axis.Location = new System.Drawing.Point(0, 101);
         this.axis.Margin = new System.Windows.Forms.Padding(0);
         this.axis.Name = "axis";
         this.axis.Size = new System.Drawing.Size(144, 28);
         this.axis.TabIndex = 4;
         this.axis.Title = "Axis";
         // 
         // grid
         // 
         this.grid.Location = new System.Drawing.Point(0, 129);
         this.grid.Margin = new System.Windows.Forms.Padding(0);
         this.grid.Name = "grid";
         this.grid.Size = new System.Drawing.Size(199, 28);
         this.grid.TabIndex = 5;
         this.grid.Title = "Grid";
         this.grid.Type = Agilent.B1500.Test.Operation.TracerTest.PenOptionUI.PenOptionType.Style;
         // 
         // text
         // 
         this.text.Location = new System.Drawing.Point(0, 157);
         this.text.Margin = new System.Windows.Forms.Padding(0);
         this.text.Name = "text";
         this.text.Size = new System.Drawing.Size(144, 28);
         this.text.TabIndex = 6;
         this.text.Title = "Text";
         // 
         // marker
         // 
         this.marker.Location = new System.Drawing.Point(0, 185);
         this.marker.Margin = new System.Windows.Forms.Padding(0);
         this.marker.Name = "marker";
         this.marker.Size = new System.Drawing.Size(144, 28);
         this.marker.TabIndex = 7;
         this.marker.Title = "Marker";
         // 
         // line
         // 
         this.line.Location = new System.Drawing.Point(0, 213);
         this.line.Margin = new System.Windows.Forms.Padding(0);
         this.line.Name = "line";
         this.line.Size = new System.Drawing.Size(144, 28);
         this.line.TabIndex = 8;
         this.line.Title = "Line";
         // 
         // workingTrace
         // 
         this.workingTrace.Location = new System.Drawing.Point(0, 241);
         this.workingTrace.Margin = new System.Windows.Forms.Padding(0);
         this.workingTrace.Name = "workingTrace";
         this.workingTrace.Size = new System.Drawing.Size(199, 28);
         this.workingTrace.TabIndex = 9;
         this.workingTrace.Title = "Working Trace";
         this.workingTrace.Type = Agilent.B1500.Test.Operation.TracerTest.PenOptionUI.PenOptionType.Thickness;
         // 
         // trackingTrace
         // 
         this.trackingTrace.Location = new System.Drawing.Point(0, 269);
         this.trackingTrace.Margin = new System.Windows.Forms.Padding(0);
         this.trackingTrace.Name = "trackingTrace";
         this.trackingTrace.Size = new System.Drawing.Size(199, 28);
         this.trackingTrace.TabIndex = 10;
         this.trackingTrace.Title = "Tracking Trace";
         this.trackingTrace.Type = Agilent.B1500.Test.Operation.TracerTest.PenOptionUI.PenOptionType.Thickness;
         // 
         // referenceTrace
         // 
         this.referenceTrace.Location = new System.Drawing.Point(0, 297);
         this.referenceTrace.Margin = new System.Windows.Forms.Padding(0);
         this.referenceTrace.Name = "referenceTrace";
         this.referenceTrace.Size = new System.Drawing.Size(199, 28);
         this.referenceTrace.TabIndex = 11;
         this.referenceTrace.Title = "Reference Trace";
         this.referenceTrace.Type = Agilent.B1500.Test.Operation.TracerTest.PenOptionUI.PenOptionType.Thickness;
         // 
         // markerFormat
         // 
         this.markerFormat.Controls.Add(this.markerEng);
         this.markerFormat.Controls.Add(this.markerSci);
         this.markerFormat.Controls.Add(this.markerDigitsTitle);
         this.markerFormat.Controls.Add(this.markerDigits);
         this.markerFormat.Location = new System.Drawing.Point(211, 3);
         this.markerFormat.Name = "markerFormat";
         this.markerFormat.Size = new System.Drawing.Size(264, 50);
         this.markerFormat.TabIndex = 1;
         this.markerFormat.TabStop = false;
         this.markerFormat.Text = "Marker";
         // 
         // markerEng
         // 
         this.markerEng.Location = new System.Drawing.Point(8, 20);
         this.markerEng.Name = "markerEng";
         this.markerEng.Size = new System.Drawing.Size(52, 22);
         this.markerEng.TabIndex = 0;
         this.markerEng.Text = "Eng";
         this.markerEng.UseVisualStyleBackColor = true;
         // 
         // markerSci
         // 
         this.markerSci.Location = new System.Drawing.Point(64, 20);
         this.markerSci.Name = "markerSci";
         this.markerSci.Size = new System.Drawing.Size(52, 22);
         this.markerSci.TabIndex = 1;
         this.markerSci.Text = "Sci";
         this.markerSci.UseVisualStyleBackColor = true;
         // 
         // markerDigitsTitle
         // 
         this.markerDigitsTitle.Location = new System.Drawing.Point(124, 20);
         this.markerDigitsTitle.Name = "markerDigitsTitle";
         this.markerDigitsTitle.Size = new System.Drawing.Size(64, 22);
         this.markerDigitsTitle.TabIndex = 2;
         this.markerDigitsTitle.Text = "Digits :";
         this.markerDigitsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // markerDigits
         // 
         this.markerDigits.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
         this.markerDigits.Location = new System.Drawing.Point(192, 20);
         this.markerDigits.Name = "markerDigits";
         this.markerDigits.Size = new System.Drawing.Size(60, 22);
         this.markerDigits.TabIndex = 3;
         this.markerDigits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // monitorFormat
         // 
         this.monitorFormat.Controls.Add(this.monitorEng);
         this.monitorFormat.Controls.Add(this.monitorSci);
         this.monitorFormat.Controls.Add(this.monitorDigitsTitle);
         this.monitorFormat.Controls.Add(this.monitorDigits);
         this.monitorFormat.Location = new System.Drawing.Point(211, 59);
         this.monitorFormat.Name = "monitorFormat";
         this.monitorFormat.Size = new System.Drawing.Size(264, 50);
         this.monitorFormat.TabIndex = 2;
         this.monitorFormat.TabStop = false;
         this.monitorFormat.Text = "Monitor";
         // 
         // monitorEng
         // 
         this.monitorEng.Location = new System.Drawing.Point(8, 20);
         this.monitorEng.Name = "monitorEng";
         this.monitorEng.Size = new System.Drawing.Size(52, 22);
         this.monitorEng.TabIndex = 0;
         this.monitorEng.Text = "Eng";
         this.monitorEng.UseVisualStyleBackColor = true;
         // 
         // monitorSci
         // 
         this.monitorSci.Location = new System.Drawing.Point(64, 20);
         this.monitorSci.Name = "monitorSci";
         this.monitorSci.Size = new System.Drawing.Size(52, 22);
         this.monitorSci.TabIndex = 1;
         this.monitorSci.Text = "Sci";
         this.monitorSci.UseVisualStyleBackColor = true;
         // 
         // monitorDigitsTitle
         // 
         this.monitorDigitsTitle.Location = new System.Drawing.Point(124, 20);
         this.monitorDigitsTitle.Name = "monitorDigitsTitle";
         this.monitorDigitsTitle.Size = new System.Drawing.Size(64, 22);
         this.monitorDigitsTitle.TabIndex = 2;
         this.monitorDigitsTitle.Text = "Digits :";
         this.monitorDigitsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // monitorDigits
         // 
         this.monitorDigits.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
         this.monitorDigits.Location = new System.Drawing.Point(192, 20);
         this.monitorDigits.Name = "monitorDigits";
         this.monitorDigits.Size = new System.Drawing.Size(60, 22);
         this.monitorDigits.TabIndex = 3;
         this.monitorDigits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // interceptFormat
         // 
         this.interceptFormat.Controls.Add(this.interceptEng);
         this.interceptFormat.Controls.Add(this.interceptSci);
         this.interceptFormat.Controls.Add(this.interceptDigitsTitle);
         this.interceptFormat.Controls.Add(this.interceptDigits);
         this.interceptFormat.Location = new System.Drawing.Point(211, 115);
         this.interceptFormat.Name = "interceptFormat";
         this.interceptFormat.Size = new System.Drawing.Size(264, 50);
         this.interceptFormat.TabIndex = 3;
         this.interceptFormat.TabStop = false;
         this.interceptFormat.Text = "Intercept";
         // 
         // interceptEng
         // 
         this.interceptEng.Location = new System.Drawing.Point(8, 20);
         this.interceptEng.Name = "interceptEng";
         this.interceptEng.Size = new System.Drawing.Size(52, 22);
         this.interceptEng.TabIndex = 0;
         this.interceptEng.Text = "Eng";
         this.interceptEng.UseVisualStyleBackColor = true;
         // 
         // interceptSci
         // 
         this.interceptSci.Location = new System.Drawing.Point(64, 20);
         this.interceptSci.Name = "interceptSci";
         this.interceptSci.Size = new System.Drawing.Size(52, 22);
         this.interceptSci.TabIndex = 1;
         this.interceptSci.Text = "Sci";
         this.interceptSci.UseVisualStyleBackColor = true;
         // 
         // interceptDigitsTitle
         // 
         this.interceptDigitsTitle.Location = new System.Drawing.Point(124, 20);
         this.interceptDigitsTitle.Name = "interceptDigitsTitle";
         this.interceptDigitsTitle.Size = new System.Drawing.Size(64, 22);
         this.interceptDigitsTitle.TabIndex = 2;
         this.interceptDigitsTitle.Text = "Digits :";
         this.interceptDigitsTitle.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
         // 
         // interceptDigits
         // 
         this.interceptDigits.ApplyBehavior = Agilent.B1500.GuiModels.TextFieldApplyBehavior.OnEnterKeyOrLeave;
         this.interceptDigits.Location = new System.Drawing.Point(192, 20);
         this.interceptDigits.Name = "interceptDigits";
         this.interceptDigits.Size = new System.Drawing.Size(60, 22);
         this.interceptDigits.TabIndex = 3;
         this.interceptDigits.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
         // 
         // previousTrace
         // 
         this.previousTrace.Controls.Add(this.clearTrace);
         this.previousTrace.Controls.Add(this.retainTrace);
         this.previousTrace.Location = new System.Drawing.Point(211, 171);
         this.previousTrace.Name = "previousTrace";
         this.previousTrace.Size = new System.Drawing.Size(264, 74);
         this.previousTrace.TabIndex = 4;
         this.previousTrace.TabStop = false;
         this.previousTrace.Text = "Previous Trace";
         // 
         // clearTrace
         // 
         this.clearTrace.Location = new System.Drawing.Point(8, 20);
         this.clearTrace.Name = "clearTrace";
         this.clearTrace.Size = new System.Drawing.Size(244, 22);
         this.clearTrace.TabIndex = 0;
         this.clearTrace.Text = "Clear";
         this.clearTrace.UseVisualStyleBackColor = true;
         // 
         // retainTrace
         // 
         this.retainTrace.Location = new System.Drawing.Point(8, 44);
         this.retainTrace.Name = "retainTrace";
         this.retainTrace.Size = new System.Drawing.Size(244, 22);
         this.retainTrace.TabIndex = 1;
         this.retainTrace.Text = "Retain with thinned color";
         this.retainTrace.UseVisualStyleBackColor = true;
         // 
         // applyButton
         // 
         this.applyButton.Location = new System.Drawing.Point(211, 300);
         this.applyButton.Name = "applyButton";
         this.applyButton.Size = new System.Drawing.Size(84, 28);
         this.applyButton.TabIndex = 5;
         this.applyButton.Text = "Apply";
         this.applyButton.UseVisualStyleBackColor = true;
         this.applyButton.Click += new System.EventHandler(this.ApplyChanges);
         // 
         // cancelButton
         // 
         this.cancelButton.Location = new System.Drawing.Point(301, 300);
         this.cancelButton.Name = "cancelButton";
         this.cancelButton.Size = new System.Drawing.Size(84, 28);
         this.cancelButton.TabIndex = 6;
         this.cancelButton.Text = "Cancel";
         this.cancelButton.UseVisualStyleBackColor = true;
         this.cancelButton.Click += new System.EventHandler(this.CancelChanges);
         // 
         // resetButton
         // 
         this.resetButton.Location = new System.Drawing.Point(391, 300);
         this.resetButton.Name = "resetButton";
         this.resetButton.Size = new System.Drawing.Size(84, 28);
         this.resetButton.TabIndex = 7;
         this.resetButton.Text = "Reset";
         this.resetButton.UseVisualStyleBackColor = true;
         this.resetButton.Click += new System.EventHandler(this.ResetChanges);
         // 
         // GraphicTraitsUI
         // 
         this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
         this.Controls.Add(this.optionArea);
         this.Controls.Add(this.markerFormat);
         this.Controls.Add(this.monitorFormat);
         this.Controls.Add(this.interceptFormat);
         this.Controls.Add(this.previousTrace);
         this.Controls.Add(this.applyButton);
         this.Controls.Add(this.cancelButton);
         this.Controls.Add(this.resetButton);
         this.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
         this.Name = "GraphicTraitsUI";
         this.Size = new System.Drawing.Size(481, 338);
         this.optionArea.ResumeLayout(false);
         this.markerFormat.ResumeLayout(false);
         this.markerFormat.PerformLayout();
         this.monitorFormat.ResumeLayout(false);
         this.monitorFormat.PerformLayout();
         this.interceptFormat.ResumeLayout(false);
         this.interceptFormat.PerformLayout();
         this.previousTrace.ResumeLayout(false);
         this.ResumeLayout(false);
      }

      #region Components.

      private System.Windows.Forms.FlowLayoutPanel optionArea;
      private System.Windows.Forms.Label colorSchemeTitle;
      private System.Windows.Forms.ComboBox colorScheme;
      private ColorOptionUI background;
      private ColorOptionUI frame;
      private ColorOptionUI axis;
      private PenOptionUI grid;
      private ColorOptionUI text;
      private ColorOptionUI marker;
      private ColorOptionUI line;
      private PenOptionUI workingTrace;
      private PenOptionUI trackingTrace;
      private PenOptionUI referenceTrace;
      private System.Windows.Forms.GroupBox markerFormat;
      private System.Windows.Forms.RadioButton markerEng;
      private System.Windows.Forms.RadioButton markerSci;
      private System.Windows.Forms.Label markerDigitsTitle;
      private TextBoxNumericField markerDigits;
      private System.Windows.Forms.GroupBox monitorFormat;
      private System.Windows.Forms.RadioButton monitorEng;
      private System.Windows.Forms.RadioButton monitorSci;
      private System.Windows.Forms.Label monitorDigitsTitle;
      private TextBoxNumericField monitorDigits;
      private System.Windows.Forms.GroupBox interceptFormat;
      private System.Windows.Forms.RadioButton interceptEng;
      private System.Windows.Forms.RadioButton interceptSci;
      private System.Windows.Forms.Label interceptDigitsTitle;
      private TextBoxNumericField interceptDigits;
      private System.Windows.Forms.GroupBox previousTrace;
      private System.Windows.Forms.CheckBox clearTrace;
      private System.Windows.Forms.CheckBox retainTrace;
      private System.Windows.Forms.Button applyButton;
      private System.Windows.Forms.Button cancelButton;
      private System.Windows.Forms.Button resetButton;

      #endregion Components.
   }
}
