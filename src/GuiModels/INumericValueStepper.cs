namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// The pair of steppers a numeric field uses for the mouse wheel: Stepper for plain turns,
    /// FullScaleStepper for turns with the Control key held.
    /// </summary>
    public interface INumericValueStepper
    {
        IFullScaleQualifiedDoubleStepper FullScaleStepper { get; }
        IQualifiedDoubleStepper Stepper { get; }
    }
}
