using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Base of the controllers that keep a collection of setting objects and its editor
    /// collection in step. It holds references on the objects it is made from (the collection)
    /// until it is disposed.
    /// </summary>
    public class ParamCollectionEditController : MultiAutoRefHolder
    {
        public ParamCollectionEditController(params object[] objs)
            : base(objs)
        {
        }
    }
}
