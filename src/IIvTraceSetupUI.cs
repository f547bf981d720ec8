/*
 * Top-level view for IV trace setup. It extends ISetupUI with the title, graph, individual and
 * common measurement panes and the channel parameter edit pane. It also offers layout pinning and
 * edit-menu state set from the user account state.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IIvTraceSetupUI : ISetupUI
    {
        /// <summary>
        /// Lets the view ask its owner for an edit-menu change, while SetEditMenu carries state in
        /// the opposite direction.
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        /// <summary>
        /// 
        /// </summary>
        ITitleSetupUI TitleSetupUI { get; }

        /// <summary>
        /// 
        /// </summary>
        IGraphSetupUI GraphSetupUI { get; }

        /// <summary>
        /// 
        /// </summary>
        IIvTraceMeasurementIndividualSetupUI MeasurementIndividualSetupUI { get; }
        
        /// <summary>
        /// 
        /// </summary>
        IIvTraceMeasurementCommonSetupUI MeasurementCommonSetupUI { get; }

        /// <summary>
        /// 
        /// </summary>
        IChannelParamCollectionEditPane ChannelParamCollectionEditPane { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="fixedFlag"></param>
        void FixedLayout(bool fixedFlag);

        /// <summary>
        /// 
        /// </summary>
        void SetEditMenu(MenuStateList.UserAccountState userState);
    }
}
