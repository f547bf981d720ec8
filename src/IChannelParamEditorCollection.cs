/*
 * Combines the param-editor collection UI and channel edit events with access to each
 * IChannelParamEditor by integer index.
 */
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IChannelParamEditorCollection : IParamEditorCollectionUI, ITraceTestChannelParamEditorEvent
    {
        IChannelParamEditor this[int index] { get; }
    }
}
