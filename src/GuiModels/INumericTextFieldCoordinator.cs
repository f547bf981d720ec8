namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Coordinates a numeric text field with its proxy, wheel stepping and interceptor.
    /// </summary>
    public interface INumericTextFieldCoordinator : ITextFieldCoordinator, IKeypadCoordinator
    {
        INumericProxy Proxy { get; set; }

        /// <summary>Told every text change that reads as a number; null for none.</summary>
        INumericTextFieldInterceptor Interceptor { get; set; }

        /// <summary>Accelerates wheel stepping; null steps by the notches of each wheel event.</summary>
        MouseWheelStepStorage MouseWheelStepStorage { get; set; }
    }
}
