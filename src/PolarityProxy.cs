/*
 * Exposes a polarity filter's LimitationByPolarity through IPolarityProxy as a plain int, casting
 * to and from the enum on each access. The filter is checked for null and registered with the base
 * ParamProxy through AddAutoRef.
 */
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition  ;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class PolarityProxy : ParamProxy, IPolarityProxy
    {
        public PolarityProxy
            (Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.IPolarityFilter polarityFilter)
            : base()
        {
            Typesafe.ThrowForNull(polarityFilter);
            AddAutoRef(this.polarityFilter = polarityFilter);
        }

        private Agilent.B1500.Test.Methods.TracerTest.ServiceInterface.IPolarityFilter polarityFilter;

        #region IPolarityProxy Member

        int IPolarityProxy.LimitationByPolarity
        {
            get
            {
                return (int)(polarityFilter.LimitationByPolarity);
            }
            set
            {
                // The enum cast does not validate, so an int that matches no defined member is
                // passed on unchanged.
                polarityFilter.LimitationByPolarity = (LimitationByPolarity)value;
            }
        }

        #endregion
    }
}
