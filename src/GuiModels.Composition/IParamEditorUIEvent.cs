namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Raised by an editor, or by a collection on behalf of its editors, when the user clicks or
    /// enters an editor.
    /// </summary>
    public interface IParamEditorUIEvent
    {
        event ParamEditEventHandler Item_Clicked;
    }
}
