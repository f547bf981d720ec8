/*
 * A user control hosting a GraphCanvas in a tool strip container. The content panel's background
 * follows the shared graphic traits, set at construction and again on each ApplyBackgroundColor
 * call. SetItemizer and SetMessenger have empty bodies, so the itemizer and messenger passed in
 * are not kept.
 */
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public partial class WaveformScopeUI : UserControl, IWaveformScopeUI, IItemizing, IMessaging
    {
        public WaveformScopeUI()
        {
            InitializeComponent();
            this.toolStripContainer.ContentPanel.BackColor = GraphicTraitsController.Singleton.Background;
        }

        #region IWaveformScopeUI Members
        public GraphCanvas Canvas
        {
            get { return this.canvas; }
        }

        #region IItemizing Members
        public void SetItemizer(IItemizer itemizer)
        {
        }
        #endregion

        #region IMessaging Members
        public void SetMessenger(IMessenger messenger)
        {
        }
        #endregion

        public void ApplyBackgroundColor()
        {
            this.toolStripContainer.ContentPanel.BackColor = GraphicTraitsController.Singleton.Background;
        }
        #endregion
    }
}
