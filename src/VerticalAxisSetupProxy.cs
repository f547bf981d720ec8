/*
 * Exposes the Y data name of a scope setting as a descriptor proxy for the vertical-axis setup. It
 * keeps a snapshot of the setting (absCache) and the current Y descriptor (unit). The proxy's
 * choices and checks read the snapshot, while a chosen name is written back to the live setting,
 * so Update must run after the setting changes elsewhere.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    using Agilent.B1500.DataModels;
    using Agilent.B1500.GuiModels;
    using Agilent.B1500.GuiModels.Composition;
    using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

    public class VerticalAxisSetupProxy : ParamProxy, IGraphAxisSetupProxy
    {
        private IScopeSetting<double, double> abs;
        private ScopeSetting<double, double> absCache;
        private IDescriptor unit;
        private IDescriptorProxy dataNameProxy;

        public VerticalAxisSetupProxy(
            IScopeSetting<double, double> abs)
            : base(abs)
        {
            if (abs == null)
            {
                throw new System.ArgumentNullException();
            }
            this.abs = abs;
            this.absCache = new ScopeSetting<double, double>(this.abs);
            this.unit = this.absCache.Datum.Y;
            this.dataNameProxy = null;
        }

        public IDescriptorProxy DataNameProxy
        {
            get
            {
                // Created on first access and reused afterwards; the two nulls leave those proxy
                // callbacks unset.
                return (this.dataNameProxy != null)
                    ? this.dataNameProxy
                    : this.dataNameProxy = new DescriptorProxy(this.SetDataNameValue, this.GetDataNameValue, null, null, this.GetDataNameValues);
            }
        }

        public void Update()
        {
            this.absCache = new ScopeSetting<double, double>(this.abs);
            this.unit = this.absCache.Datum.Y;
        }

        private void SetDataNameValue(
            IDescriptor value)
        {
            // A value outside the snapshot's Y descriptor set is ignored without error; an
            // accepted one keeps the current X and updates unit in the same step.
            if (absCache.Data.Y.Contains(value))
            {
                abs.Datum = new Sample<IDescriptor, IDescriptor>(abs.Datum.X, this.unit = value);
            }
        }

        private IDescriptor GetDataNameValue()
        {
            return this.unit;
        }

        private IDescriptorSet GetDataNameValues()
        {
            return this.absCache.Data.Y;
        }
    }
}
