using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface ITraceTestChannelParamEditorEvent : IParamEditorUIEvent
    {
        /// <summary>
        /// 
        /// </summary>
        event ParamEditEventHandler UnitChanged;

        /// <summary>
        /// 
        /// </summary>
        event ParamEditEventHandler DataNameChanged;

        /// <summary>
        /// 
        /// </summary>
        event ParamEditEventHandler ModeChanged;

        /// <summary>
        /// 
        /// </summary>
        event ParamEditEventHandler FunctionChanged;
    }
}
