using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// GUI of one arithmetic operation.
    /// </summary>
    public interface IArithmeticSetupUI
    {
        /// <summary>
        /// Shows the operation.
        /// </summary>
        void Assign(ArithmeticBinomialOperation operation);

        /// <summary>
        /// Raised with the edited operation when the user changes it.
        /// </summary>
        event GenericEventHandler<IArithmeticSetupUI, GenericEventArgs<ArithmeticBinomialOperation>> Changed;

        /// <summary>
        /// True when the operation is shown.
        /// </summary>
        bool Visible { get; }
    }
}
