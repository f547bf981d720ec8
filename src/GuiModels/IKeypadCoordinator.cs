namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A coordinator that can be typed into from an on-screen numeric keypad.
    /// </summary>
    public interface IKeypadCoordinator
    {
        void SetKeypad(NumericKeyPad keypad);
    }
}
