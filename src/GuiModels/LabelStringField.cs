using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A label showing a read-only string of its coordinator's proxy.
    /// </summary>
    public class LabelStringField : Label
    {
        private StringLabelFieldCoordinator coordinator;

        public LabelStringField()
        {
            this.coordinator = new StringLabelFieldCoordinator(this);
        }

        public IStringLabelFieldCoordinator Coordinator
        {
            get { return this.coordinator; }
        }
    }
}
