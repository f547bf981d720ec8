/*
 * Wraps a single top-labeled numeric field so that callers reach it only through
 * IAxisRangeBoundaryUI. Through that interface they can set the field's label and get its
 * coordinator.
 */
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
   public partial class AxisRangeBoundaryUI : UserControl, IAxisRangeBoundaryUI
   {
      #region Construction.
      public AxisRangeBoundaryUI()
      {
         this.InitializeComponent();
      }
      #endregion Construction.

      #region IAxisRangeBoundaryUI Members
      string IAxisRangeBoundaryUI.BoundaryName
      {
         get
         {
            return
               this.boundary.LabelText;
         }
         set
         {
            // A null name becomes an empty label text instead of being passed on.
            this.boundary.LabelText =
               (value == null) ?
               string.Empty :
               value;
         }
      }
      GuiModels.INumericTextFieldCoordinator IAxisRangeBoundaryUI.BoundaryFieldCoordinator
      {
         get
         {
            // Returns the embedded field's coordinator. This control keeps no numeric state of its
            // own.
            return
               this.boundary.Field.Coordinator;
         }
      }
      #endregion IAxisRangeBoundaryUI Members
   }
}
