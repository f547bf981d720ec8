using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Pane that edits the list of channel parameters.
    /// </summary>
    public interface IChannelParamCollectionEditPane
    {
        /// <summary>
        /// Editors of the channels.
        /// </summary>
        IChannelParamEditorCollection Editors { get; }

        /// <summary>
        /// Enables the configuration button.
        /// </summary>
        bool ConfigurationEnabled { get; set; }

        /// <summary>
        /// Enables the add button.
        /// </summary>
        bool Add_Enabled { get; set; }

        /// <summary>
        /// Enables the delete button.
        /// </summary>
        bool Delete_Enabled { get; set; }

        /// <summary>
        /// Enables the up button.
        /// </summary>
        bool Up_Enabled { get; set; }

        /// <summary>
        /// Enables the down button.
        /// </summary>
        bool Down_Enabled { get; set; }

        /// <summary>
        /// Raised to collect the configurations that can be selected.
        /// </summary>
        event ConfigurationQueryEventHandler ConfigurationQueried;

        /// <summary>
        /// Raised when the user selects a configuration.
        /// </summary>
        event ConfigurationEventHandler ConfigurationSelected;

        /// <summary>
        /// Raised to collect the items that can be added.
        /// </summary>
        event EnumerateAdditionalItemsEventHandler EnumerateAdditionalItems;

        /// <summary>
        /// Raised when the user chooses an item to add.
        /// </summary>
        event AdditionalItemSelectedEventHandler AddItem;

        /// <summary>
        /// Raised when the user deletes the selected item.
        /// </summary>
        event ParamEditEventHandler DeleteItem;

        /// <summary>
        /// Raised when the user moves the selected item up or down.
        /// </summary>
        event ParamEditSortEventHandler SortItem;
    }
}
