using System.Windows.Forms;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Gives access to an editor's control, for layout.
    /// </summary>
    public interface IParamEditorUIManipulator
    {
        Control Control { get; }
    }
}
