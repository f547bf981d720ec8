/*
 * Hosts one common sampling-setup control in a tool window and exposes it through Common as
 * IWaveformMonitorCommonSetupUI.
 */
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public partial class WaveformMonitorCommonSetupDialog : AutoForm
    {
        public WaveformMonitorCommonSetupDialog()
        {
            InitializeComponent();
        }

        public IWaveformMonitorCommonSetupUI Common
        {
            get
            {
                return common;
            }
        }
    }
}
