using System;
using Agilent.B1500.GuiModels;
using System.Drawing;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IToolDialogLauncherUI
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler Notify;

        /// <summary>
        /// 
        /// </summary>
        bool Checked { get; set; }

        /// <summary>
        /// 
        /// </summary>
        bool Enabled { get; set; }

        /// <summary>
        /// 
        /// </summary>
        /// <typeparam name="TForm"></typeparam>
        /// <param name="dialog"></param>
        void ShowNearby<TForm>(TForm dialog)
            where TForm : AutoForm;

        /// <summary>
        /// 
        /// </summary>
        /// <typeparam name="TForm"></typeparam>
        /// <param name="dialog"></param>
        /// <param name="place"></param>
        void Show<TForm>(TForm dialog, Rectangle place)
            where TForm : AutoForm;
    }
}
