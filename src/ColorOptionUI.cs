/*
 * Shows a title beside a color swatch. Clicking the swatch opens a color dialog, and only when a
 * different color is picked does the swatch update and ColorChanged fire.
 */
using System;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
   public partial class ColorOptionUI : UserControl, IColorOptionUI
   {
      #region Events.
      public event EventHandler ColorChanged;
      #endregion Events.

      #region Construction
      public ColorOptionUI()
      {
         this.InitializeComponent();
         // An empty handler is attached at once, so ColorChanged is never null and SelectColor can
         // raise it without a null check.
         this.ColorChanged +=
            new EventHandler(
               delegate(object sender, EventArgs args) {});
      }
      #endregion Construction

      #region IColorOptionUI Members
      public string Title
      {
         get
         {
            return
               this.title.Text;
         }
         set
         {
            // A null title is shown as empty text.
            this.title.Text =
               (value == null) ?
               string.Empty :
               value;
         }
      }
      public System.Drawing.Color Color
      {
         get
         {
            return
               this.colorOption.BackColor;
         }
         set
         {
            // Setting the color this way repaints the swatch but does not raise ColorChanged; only
            // a pick made in SelectColor does.
            this.colorOption.BackColor = value;
         }
      }
      #endregion IColorOptionUI Members

      private void SelectColor(object sender, EventArgs args)
      {
         System.Drawing.Color color =
            this.colorOption.BackColor;
         if (!ColorSelector.Select(ref color)) return;
         this.colorOption.BackColor = color;
         this.ColorChanged(this, EventArgs.Empty);
      }
   }
}
