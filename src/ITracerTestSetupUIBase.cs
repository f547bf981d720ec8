/*
 * Base contract for tracer test setup views: attach an ISetupUI, pin the layout, and apply menu
 * state based on the user account.
 */
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface ITracerTestSetupUIBase
    {
        /// <summary>
        /// Takes the view as an ISetupUI, whose only member is its Control.
        /// </summary>
        void SetUI(ISetupUI gui);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="fixedFlag"></param>
        void FixedLayout(bool fixedFlag);

        /// <summary>
        /// 
        /// </summary>
        void SetAccountMenu(MenuStateList.UserAccountState userState);
    }
}
