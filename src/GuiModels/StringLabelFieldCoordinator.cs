namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Shows the proxy's string on a LabelStringField when the proxy is set.
    /// </summary>
    internal class StringLabelFieldCoordinator : IStringLabelFieldCoordinator
    {
        private LabelStringField field;
        private IStringReadProxy proxy;

        public StringLabelFieldCoordinator(LabelStringField field)
        {
            this.field = field;
        }

        public IStringReadProxy Proxy
        {
            get { return this.proxy; }
            set
            {
                this.proxy = value;
                this.field.Text = value != null ? value.GetValue() : string.Empty;
            }
        }
    }
}
