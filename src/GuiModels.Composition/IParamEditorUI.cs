using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// One editor (row) of a parameter collection.
    /// </summary>
    public interface IParamEditorUI
    {
        bool Selected { get; }

        /// <summary>
        /// The control that is the editor, as placed in the collection's Controls.
        /// </summary>
        Control Control { get; }
    }
}
