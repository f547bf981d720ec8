namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface IRange<TX, TY>
    {
        /// <summary>
        /// Minimum and Maximum each carry an X bound and a Y bound.
        /// </summary>
        Sample<TX, TY> Minimum { get; }
        Sample<TX, TY> Maximum { get; }
    }
}
