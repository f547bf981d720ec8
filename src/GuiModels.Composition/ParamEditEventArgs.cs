using System;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Names the editor an edit event is about; Target is null when the event concerns the
    /// current selection rather than one editor.
    /// </summary>
    public class ParamEditEventArgs : EventArgs
    {
        private readonly IParamEditorUI target;

        public ParamEditEventArgs()
        {
            this.target = null;
        }

        public ParamEditEventArgs(IParamEditorUI target)
        {
            this.target = target;
        }

        public IParamEditorUI Target
        {
            get { return this.target; }
        }
    }
}
