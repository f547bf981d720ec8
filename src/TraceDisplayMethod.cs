/*
 * Lists the trace display choices: leave behind, leave behind with a thinned color, or delete.
 */
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public enum TraceDisplayMethod
    {
        LeaveBehind,
        LeaveBehindWithThinnedColor,
        Delete
    }
}
