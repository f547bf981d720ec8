using System;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// GUI of an axis: data name, scale, polarity and direction.
    /// </summary>
    public interface IAxisSetupUI
    {
        /// <summary>
        /// Coordinator of the data name field.
        /// </summary>
        IDescriptorFieldCoordinator DataNameFieldCoordinator { get; }

        /// <summary>
        /// Scale shown.
        /// </summary>
        AxisScale Scale { get; set; }

        /// <summary>
        /// Polarity shown.
        /// </summary>
        AxisPolarity Polarity { get; set; }

        /// <summary>
        /// Direction shown.
        /// </summary>
        AxisDirection Direction { get; set; }

        /// <summary>
        /// Raised when the user asks to change the scale.
        /// </summary>
        event EventHandler ScaleChange;

        /// <summary>
        /// Raised when the user asks to change the polarity.
        /// </summary>
        event EventHandler PolarityChange;

        /// <summary>
        /// Raised when the user asks to change the direction.
        /// </summary>
        event EventHandler DirectionChange;
    }
}
