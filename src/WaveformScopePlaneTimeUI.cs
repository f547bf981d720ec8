/*
 * Offers an auto-scale check box and two numeric fields, labeled in seconds per division and time
 * origin, through IWaveformScopePlaneTimeUI. While auto scale is checked, both fields are
 * disabled, and the handler that keeps them in step runs on each check change and on each
 * programmatic set.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
   public partial class WaveformScopePlaneTimeUI : UserControl, IWaveformScopePlaneTimeUI
   {
      #region Construction.
      public WaveformScopePlaneTimeUI()
      {
         this.InitializeComponent();
      }
      #endregion Construction.

      #region IWaveformScopePlaneTimeUI Members
      /// <summary>
      /// Subscribers are attached directly to the check box's CheckedChanged, so the check box, not
      /// this control, is the sender they receive.
      /// </summary>
      event EventHandler IWaveformScopePlaneTimeUI.AutoScaleChanged
      { 
         add
         {
            this.checkBoxAutoScale.CheckedChanged += value;
         }
         remove
         {
            this.checkBoxAutoScale.CheckedChanged -= value;
         }
      }
      bool IWaveformScopePlaneTimeUI.AutoScale
      { 
         get
         {
            return this.checkBoxAutoScale.Checked;
         } 
         set
         {
            this.checkBoxAutoScale.Checked = value;
            // This is run explicitly because the check box raises CheckedChanged only on an actual
            // change. That way the fields' enabled state follows even when value equals the
            // current state.
            this.checkBoxAutoScale_CheckedChanged(this, EventArgs.Empty);
         }
      }
      INumericTextFieldCoordinator IWaveformScopePlaneTimeUI.NormCoordinator
      {
         get
         {
            return
               this.norm.Field.Coordinator;
         }
      }
      INumericTextFieldCoordinator IWaveformScopePlaneTimeUI.OffsetCoordinator
      {
         get
         {
            return
               this.offset.Field.Coordinator;
         }
      }
      #endregion IWaveformScopePlaneTimeUI Members

      #region Auto scaling handlers.
      private void checkBoxAutoScale_CheckedChanged(
         object sender, 
         EventArgs e)
      {
         this.norm.Enabled = !this.checkBoxAutoScale.Checked;
         this.offset.Enabled = !this.checkBoxAutoScale.Checked;
      }
      #endregion Auto scaling handlers.
   }
}
