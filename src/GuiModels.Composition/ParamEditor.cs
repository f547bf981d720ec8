using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Base of the editors (rows) of a parameter collection. Subclasses raise Item_Clicked
    /// through OnItemClicked when the user picks the row, and may show Selected their own way.
    /// </summary>
    public class ParamEditor : UserControl, IParamEditorUI
    {
        private bool selected;

        public event ParamEditEventHandler Item_Clicked;

        public virtual bool Selected
        {
            get { return this.selected; }
            set { this.selected = value; }
        }

        /// <summary>
        /// The position of this editor in its parent's Controls, or -1 when it has no parent.
        /// </summary>
        public int Index
        {
            get { return this.Parent == null ? -1 : this.Parent.Controls.IndexOf(this); }
        }

        public Control Control
        {
            get { return this; }
        }

        /// <summary>
        /// Raises Item_Clicked with this editor as the sender.
        /// </summary>
        protected virtual void OnItemClicked(ParamEditEventArgs args)
        {
            ParamEditEventHandler handler = this.Item_Clicked;
            if (handler != null)
            {
                handler(this, args);
            }
        }
    }
}
