/*
 * Bit flags for run-time auto-scaling; XAxis and YAxis can be combined, so a value of 3 selects
 * both axes.
 */
using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    [Flags]
    public enum RunTimeAutoScaleMode
    {
        None = 0,
        XAxis = 1,
        YAxis = 2,
    }
}
