namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Is told every change of a numeric field's text that reads as a number: the text before and
    /// after, whether the field has focus, the number part of the text, its value and the field.
    /// </summary>
    public interface INumericTextFieldInterceptor
    {
        void Intercept(string sourceText, string destinationText, bool fieldFocused, string valueText, double value, ITextField target);
    }
}
