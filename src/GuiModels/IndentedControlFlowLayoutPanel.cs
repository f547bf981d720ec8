using System.Windows.Forms;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// A flow layout panel that gives all its labeled fields the same indents, so labels and
    /// fields line up in columns: Indents[0] is the label indent, Indents[1] the field indent.
    /// An empty array leaves each field's own indents alone.
    /// </summary>
    public class IndentedControlFlowLayoutPanel : FlowLayoutPanel
    {
        private int[] indents = new int[0];

        public int[] Indents
        {
            get { return this.indents; }
            set
            {
                this.indents = value;
                foreach (Control control in this.Controls)
                {
                    this.Indent(control);
                }
            }
        }

        protected override void OnControlAdded(ControlEventArgs e)
        {
            base.OnControlAdded(e);
            this.Indent(e.Control);
        }

        private void Indent(Control control)
        {
            IIndentedControl indented = control as IIndentedControl;
            if (indented != null && this.indents.Length > 0) indented.SetIndents(this.indents);
        }
    }
}
