using System;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Asks to move the selected item one place; Direction is a SortDirection value.
    /// </summary>
    public class ParamEditSortEventArgs : EventArgs
    {
        private int direction;

        public int Direction
        {
            get { return this.direction; }
            set { this.direction = value; }
        }
    }
}
