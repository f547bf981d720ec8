using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Editor of the parameters of one channel.
    /// </summary>
    public interface IChannelParamEditor
    {
        /// <summary>
        /// Parameters edited.
        /// </summary>
        ChannelParamProxy Proxy { get; set; }

        /// <summary>
        /// True when the editor is selected in its list.
        /// </summary>
        bool Selected { get; set; }

        /// <summary>
        /// Left edges of the fields, for placing the column headings.
        /// </summary>
        FieldLocations FieldLocations { get; }

        /// <summary>
        /// Gives the editor the input focus.
        /// </summary>
        bool Focus();

        /// <summary>
        /// Raised when the unit changes.
        /// </summary>
        event ParamEditEventHandler UnitChanged;

        /// <summary>
        /// Raised when a data name changes.
        /// </summary>
        event ParamEditEventHandler DataNameChanged;

        /// <summary>
        /// Raised when the mode changes.
        /// </summary>
        event ParamEditEventHandler ModeChanged;

        /// <summary>
        /// Raised when the function changes.
        /// </summary>
        event ParamEditEventHandler FunctionChanged;
    }
}
