using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Moves a value by a number of steps of its last significant digit; rounded tells that the
    /// value was first brought onto that digit grid.
    /// </summary>
    public interface IQualifiedDoubleStepper
    {
        IQualifiedDouble Increment(IQualifiedDouble value, uint step, out Boolean rounded);
        IQualifiedDouble Decrement(IQualifiedDouble value, uint step, out Boolean rounded);
    }
}
