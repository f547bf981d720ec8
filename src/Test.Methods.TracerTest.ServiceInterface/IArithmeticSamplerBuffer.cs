using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface IArithmeticSamplerBuffer<TX, TY>
    {
        ITrace<TX, TY> GetTrace();
        /// <summary>
        /// Gives the qualified value held in the buffer at the given time.
        /// </summary>
        IQualifiedDouble QualifyAt(double time);
    }
}
