using System;
using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Drives a TextBoxStringField: shows the proxy's text, offers its candidates while typing,
    /// applies the typed text on Enter or on leaving, and reports a refused text to the messenger
    /// while the field goes back to the proxy's text. ValueChanged is raised only after the proxy
    /// took the text.
    /// </summary>
    internal class StringTextFieldCoordinator : IStringTextFieldCoordinator
    {
        private TextBoxStringField field;
        private IStringProxy proxy;
        private IItemizer itemizer;
        private IMessenger messenger;
        private string shownText = string.Empty;

        public StringTextFieldCoordinator(TextBoxStringField field)
        {
            this.field = field;
            field.KeyDown += this.FieldKeyDown;
            field.Leave += this.FieldLeave;
        }

        public event EventHandler ValueChanged;

        public IStringProxy Proxy
        {
            get { return this.proxy; }
            set
            {
                // The old proxy is unhooked so its changes stop redrawing this field. Setting null
                // leaves the current text shown.
                if (this.proxy != null) this.proxy.ValueChangeAsserted -= this.ProxyValueChangeAsserted;
                this.proxy = value;
                if (this.proxy != null)
                {
                    this.proxy.ValueChangeAsserted += this.ProxyValueChangeAsserted;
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

        public void ValidateField()
        {
            this.Apply();
        }

        private void Apply()
        {
            // Nothing is applied without a proxy, in a read-only field, or when the text is
            // unchanged since the last Show. Leaving an untouched field therefore neither calls
            // SetText nor raises ValueChanged.
            if (this.proxy == null || this.field.ReadOnly || this.field.Text == this.shownText) return;
            bool applied = false;
            try
            {
                this.proxy.SetText(this.field.Text);
                applied = true;
            }
            catch (Exception e)
            {
                if (this.messenger != null) this.messenger.Notify(e);
            }
            // Show runs whether SetText succeeded or threw. A refused text goes back to the
            // proxy's text, and an accepted one shows whatever text the proxy now reports.
            this.Show();
            if (applied && this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
        }

        private void Show()
        {
            string text;
            string[] candidates;
            try
            {
                text = this.proxy.GetText() ?? string.Empty;
                candidates = this.proxy.GetCandidates();
            }
            catch (Exception e)
            {
                if (this.messenger != null) this.messenger.Notify(e);
                // A failing proxy leaves the field empty with no suggestions.
                text = string.Empty;
                candidates = new string[0];
            }
            // The autocomplete source is rewritten only when there are candidates or suggestions
            // are on. An empty candidate list switches suggestions off.
            if (candidates.Length > 0 || this.field.AutoCompleteMode != AutoCompleteMode.None)
            {
                this.field.AutoCompleteCustomSource.Clear();
                this.field.AutoCompleteCustomSource.AddRange(candidates);
                this.field.AutoCompleteSource = AutoCompleteSource.CustomSource;
                this.field.AutoCompleteMode = candidates.Length > 0 ? AutoCompleteMode.Suggest : AutoCompleteMode.None;
            }
            // shownText is set before field.Text so that Apply compares against exactly the text
            // just shown.
            this.shownText = text;
            this.field.Text = text;
        }

        private void ProxyValueChangeAsserted(object sender, EventArgs e)
        {
            this.Show();
        }

        private void FieldKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            // SuppressKeyPress keeps the Enter keystroke from reaching the text box itself.
            e.SuppressKeyPress = true;
            this.Apply();
        }

        private void FieldLeave(object sender, EventArgs e)
        {
            this.Apply();
        }
    }
}
