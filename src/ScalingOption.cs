/*
 * Chooses whether scaling is anchored at the center or at zero; the default value 0 matches
 * neither member.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    public enum ScalingOption
    {
        AboutCenter = 1,
        AboutZero = 2,
    }
}
