using System;
using System.Windows.Forms;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Drives a ComboBoxDescriptorField: lists the proxy's candidates by name, selects the
    /// proxy's value, and hands a chosen item (or a typed name, or else the typed text as a
    /// script) to the proxy. A refused choice is reported to the messenger and the field goes
    /// back to the proxy's value. ValueChanged is raised only after the proxy took the value.
    /// </summary>
    internal class DescriptorFieldCoordinator : IDescriptorFieldCoordinator
    {
        private ComboBoxDescriptorField field;
        private IDescriptorProxy proxy;
        private IItemizer itemizer;
        private IMessenger messenger;
        private bool showing;

        public DescriptorFieldCoordinator(ComboBoxDescriptorField field)
        {
            this.field = field;
            field.SelectedIndexChanged += this.FieldSelectedIndexChanged;
            field.KeyDown += this.FieldKeyDown;
            field.Leave += this.FieldLeave;
        }

        public event EventHandler ValueChanged;

        public IDescriptorProxy Proxy
        {
            get { return this.proxy; }
            set
            {
                if (this.proxy != null)
                {
                    this.proxy.ValueChangeAsserted -= this.ProxyValueChangeAsserted;
                    this.proxy.CandidatesChangeAsserted -= this.ProxyCandidatesChangeAsserted;
                }
                this.proxy = value;
                if (this.proxy != null)
                {
                    this.proxy.ValueChangeAsserted += this.ProxyValueChangeAsserted;
                    this.proxy.CandidatesChangeAsserted += this.ProxyCandidatesChangeAsserted;
                    this.ShowCandidates();
                    this.Show();
                }
            }
        }

        public IItemizer Itemizer
        {
            get { return this.itemizer; }
            set { this.itemizer = value; }
        }

        public IMessenger Messenger
        {
            get { return this.messenger; }
            set { this.messenger = value; }
        }

        /// <summary>
        /// Applies a typed text that differs from the shown one: the candidate of that name, or
        /// the text as a script.
        /// </summary>
        public void ValidateField()
        {
            if (this.proxy == null || this.field.SelectionOnly) return;
            string text = this.field.Text;
            if (text == this.ShownText()) return;
            Item item = this.Find(text.Trim());
            this.Apply(delegate
            {
                if (item != null) this.proxy.SetValue(item.Descriptor);
                else this.proxy.SetScript(text.Trim());
            });
        }

        private void Apply(MethodInvoker set)
        {
            bool applied = false;
            try
            {
                set();
                applied = true;
            }
            catch (Exception e)
            {
                if (this.messenger != null) this.messenger.Notify(e);
            }
            this.Show();
            if (applied && this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
        }

        private void ShowCandidates()
        {
            IDescriptorSet candidates = null;
            try
            {
                candidates = this.proxy.GetCandidates();
            }
            catch (Exception e)
            {
                if (this.messenger != null) this.messenger.Notify(e);
            }
            int count = candidates != null ? candidates.Count : 0;
            object[] items = new object[count];
            for (int index = 0; index < count; index++)
            {
                items[index] = new Item(candidates[index]);
            }
            this.showing = true;
            this.field.Items = items;
            this.showing = false;
        }

        private void Show()
        {
            string script = null;
            IDescriptor value = null;
            try
            {
                script = this.proxy.GetScript();
                if (script == null) value = this.proxy.GetValue();
            }
            catch (Exception e)
            {
                if (this.messenger != null) this.messenger.Notify(e);
            }
            this.showing = true;
            Item item = value != null ? this.Find(value.Name) : null;
            this.field.SelectedIndex = item != null ? Array.IndexOf(this.field.Items, item) : -1;
            if (!this.field.SelectionOnly)
            {
                this.field.Text = script != null ? script : value != null ? value.Name : string.Empty;
            }
            this.showing = false;
        }

        private string ShownText()
        {
            string script = this.proxy.GetScript();
            if (script != null) return script;
            IDescriptor value = this.proxy.GetValue();
            return value != null ? value.Name : string.Empty;
        }

        private Item Find(string name)
        {
            foreach (Item item in this.field.Items)
            {
                if (item.Descriptor.Name == name) return item;
            }
            return null;
        }

        /// <summary>
        /// The editors assert only a value change after a change that may also alter the choices
        /// (a unit gone from the bias list, a mode that narrows the functions), so the list is read
        /// again too.
        /// </summary>
        private void ProxyValueChangeAsserted(object sender, EventArgs e)
        {
            this.ShowCandidates();
            this.Show();
        }

        private void ProxyCandidatesChangeAsserted(object sender, EventArgs e)
        {
            this.ShowCandidates();
            this.Show();
        }

        private void FieldSelectedIndexChanged(object sender, EventArgs e)
        {
            if (this.showing || this.proxy == null) return;
            Item item = this.field.SelectedItem as Item;
            if (item == null) return;
            this.Apply(delegate { this.proxy.SetValue(item.Descriptor); });
        }

        private void FieldKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter || this.field.DroppedDown) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            this.ValidateField();
        }

        private void FieldLeave(object sender, EventArgs e)
        {
            this.ValidateField();
        }

        /// <summary>
        /// A list entry showing a descriptor by its name.
        /// </summary>
        private class Item
        {
            public readonly IDescriptor Descriptor;

            public Item(IDescriptor descriptor)
            {
                this.Descriptor = descriptor;
            }

            public override string ToString()
            {
                return this.Descriptor.Name;
            }
        }
    }
}
