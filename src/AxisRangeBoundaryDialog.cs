using Agilent.B1500.GuiModels;
namespace Agilent.B1500.Test.Operation.TracerTest
{
   public partial class AxisRangeBoundaryDialog : AutoForm
   {
      #region Construction.
      public AxisRangeBoundaryDialog()
      {
         this.InitializeComponent();
      }
      #endregion Construction.

      #region Public members.
      /// <summary>
      /// Reached only through its interface. StartPosition is Manual, so the caller sets Location
      /// before showing.
      /// </summary>
      public IAxisRangeBoundaryUI Boundary
      {
         get
         {
            return this.boundary;
         }
      }
      #endregion Public members.
   }
}
