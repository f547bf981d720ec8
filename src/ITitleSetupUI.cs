/*
 * Title pane of a setup view. It has a read-only name label, an editable title text field and an
 * icon, plus events for the information button and for edit-menu change requests.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface ITitleSetupUI
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler InformationButtonClicked;

        /// <summary>
        /// Same handler type as the event of this name on ISetupEditor, so the title pane's request
        /// can be relayed upward.
        /// </summary>
        event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        /// <summary>
        /// 
        /// </summary>
        IStringLabelFieldCoordinator NameFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        IStringTextFieldCoordinator TitleFieldCoordinator { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="icon"></param>
        void SetIcon(Image icon);

        /// <summary>
        /// 
        /// </summary>
        /// <returns></returns>
        Form FindForm();
    }
}
