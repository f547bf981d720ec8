namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    /// <summary>
    /// What a channel forces, and whether it forces it as pulses.
    /// </summary>
    public enum SmuOutputMode
    {
        Voltage,
        Current,
        PulsedVoltage,
        PulsedCurrent
    }
}
