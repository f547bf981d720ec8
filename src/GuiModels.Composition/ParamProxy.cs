using Agilent.B1500.InterOpModels;

namespace Agilent.B1500.GuiModels.Composition
{
    /// <summary>
    /// Base of the proxies that connect an editor to setting objects. It holds references on the
    /// objects it is made from until it is disposed.
    /// </summary>
    public class ParamProxy : MultiAutoRefHolder
    {
        public ParamProxy()
            : base()
        {
        }

        public ParamProxy(params object[] objs)
            : base(objs)
        {
        }
    }
}
