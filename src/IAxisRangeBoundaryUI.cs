using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// GUI for one boundary of an axis range.
    /// </summary>
    public interface IAxisRangeBoundaryUI
    {
        /// <summary>
        /// Label shown beside the boundary value.
        /// </summary>
        string BoundaryName { get; set; }

        /// <summary>
        /// Coordinator of the boundary value field.
        /// </summary>
        INumericTextFieldCoordinator BoundaryFieldCoordinator { get; }
    }
}
