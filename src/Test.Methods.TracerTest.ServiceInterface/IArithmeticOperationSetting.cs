namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface IArithmeticOperationSetting
    {
        int Count { get; }
        /// <summary>
        /// Each slot holds one ArithmeticBinomialOperation; Count gives the number of slots.
        /// </summary>
        ArithmeticBinomialOperation this[int index] { get; set; }
    }
}
