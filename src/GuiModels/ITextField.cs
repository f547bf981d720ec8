namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A text field as seen by an interceptor: it only identifies which field changed its text.
    /// </summary>
    public interface ITextField
    {
    }
}
