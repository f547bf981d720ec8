/*
 * Opens a modal color dialog preset to value. It returns true and writes the new color back only
 * if the dialog's color differs from the original.
 */
using System.Windows.Forms;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
   public static class ColorSelector
   {
      public static bool Select(ref Color value)
      {
         using(ColorDialog dialog = new ColorDialog())
         {
            dialog.Color = value;
            dialog.ShowDialog();
            if (dialog.Color == value) return false;
            value = dialog.Color;
         }
         return true;
      }
   }
}
