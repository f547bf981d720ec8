using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Editable view of one bias channel.
    /// </summary>
    public interface IBiasChannelSetupProxy
    {
        /// <summary>
        /// True when the channel outputs pulses.
        /// </summary>
        bool IsOutputModePulsed { get; }

        /// <summary>
        /// Source value.
        /// </summary>
        INumericProxy SourceProxy { get; }

        /// <summary>
        /// Compliance value.
        /// </summary>
        INumericProxy ComplianceProxy { get; }

        /// <summary>
        /// Polarity of the source value.
        /// </summary>
        IPolarityProxy SourcePolarityProxy { get; }

        /// <summary>
        /// True when the output voltage compliance can be set.
        /// </summary>
        bool OutputVCompOperable { get; }

        /// <summary>
        /// Pulse base value.
        /// </summary>
        INumericProxy PulseBaseProxy { get; }

        /// <summary>
        /// Pulse width.
        /// </summary>
        INumericProxy PulseWidthProxy { get; }

        /// <summary>
        /// Pulse delay.
        /// </summary>
        INumericProxy PulseDelayProxy { get; }

        /// <summary>
        /// Output voltage compliance.
        /// </summary>
        INumericProxy OutputVCompProxy { get; }

        /// <summary>
        /// Creates a new proxy of the source value.
        /// </summary>
        INumericProxy CreateSourceProxy();

        /// <summary>
        /// Creates a new proxy of the compliance value.
        /// </summary>
        INumericProxy CreateComplianceProxy();
    }
}
