using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A combo box listing the descriptors of its coordinator's proxy; choosing one sets the
    /// proxy's value. Unless SelectionOnly, a name may also be typed and applied with Enter or by
    /// leaving the field.
    /// </summary>
    public class ComboBoxDescriptorField : ComboBox, IEditMenu
    {
        private DescriptorFieldCoordinator coordinator;

        public ComboBoxDescriptorField()
        {
            this.coordinator = new DescriptorFieldCoordinator(this);
        }

        public IDescriptorFieldCoordinator Coordinator
        {
            get { return this.coordinator; }
        }

        /// <summary>
        /// The listed items; the coordinator fills them from the proxy's candidates.
        /// </summary>
        public new object[] Items
        {
            get
            {
                object[] items = new object[base.Items.Count];
                base.Items.CopyTo(items, 0);
                return items;
            }
            set
            {
                base.Items.Clear();
                base.Items.AddRange(value);
            }
        }

        /// <summary>
        /// True allows only choosing from the list; false also allows typing a name.
        /// </summary>
        public bool SelectionOnly
        {
            get { return this.DropDownStyle == ComboBoxStyle.DropDownList; }
            set { this.DropDownStyle = value ? ComboBoxStyle.DropDownList : ComboBoxStyle.DropDown; }
        }
    }
}
