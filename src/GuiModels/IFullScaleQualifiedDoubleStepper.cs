using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Moves a value by a number of coarse steps: a tenth of the value's decade.
    /// </summary>
    public interface IFullScaleQualifiedDoubleStepper
    {
        IQualifiedDouble Increment(IQualifiedDouble value, uint step);
        IQualifiedDouble Decrement(IQualifiedDouble value, uint step);
    }
}
