/*
 * Exposes the X-axis data name of a scope setting as a descriptor proxy that a UI field can read,
 * set and enumerate. It keeps a ScopeSetting copy built from the live setting, and that copy
 * supplies the X candidate set and the initial current descriptor. Writes go to the live setting.
 * Update rebuilds the copy and re-reads the unit.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest {

    public class HorizontalAxisSetupProxy : ParamProxy, IGraphAxisSetupProxy {

        private IScopeSetting<double, double> abs;

        private ScopeSetting<double, double> absCache;

        private IDescriptor unit;

        private IDescriptorProxy dataNameProxy;

        public HorizontalAxisSetupProxy(IScopeSetting<double, double> abs) : base(abs) {
            if(abs == null)
                throw new ArgumentNullException();
            this.abs = abs;
            this.absCache = new ScopeSetting<double, double>(this.abs);
            this.unit = absCache.Datum.X;
            this.dataNameProxy = null;
        }

        public IDescriptorProxy DataNameProxy {
            get {
                // The proxy is built on first access and the same instance is returned afterwards.
                // Null is passed for two of its methods.
                if(dataNameProxy != null)
                    return dataNameProxy;
                return dataNameProxy = new DescriptorProxy(
                    new DescriptorProxy.SetValueMethod(SetDataNameValue),
                    new DescriptorProxy.GetValueMethod(GetDataNameValue),
                    null, null,
                    new DescriptorProxy.EnumeratingMethod(GetDataNameValues)
                );
            }
        }

        public void Update() {
            this.absCache = new ScopeSetting<double, double>(abs);
            this.unit = absCache.Datum.X;
            return;
        }

        private void SetDataNameValue(IDescriptor value) {
            // A value outside the cached X candidates is ignored. Otherwise the live Datum is
            // replaced with the new X and its existing Y, and the cached unit follows the new X.
            if(absCache.Data.X.Contains(value))
                abs.Datum = new Sample<IDescriptor, IDescriptor>(unit = value, abs.Datum.Y);
            return;
        }

        private IDescriptor GetDataNameValue() {
            return unit;
        }

        private IDescriptorSet GetDataNameValues() {
            return absCache.Data.X;
        }
    }
}
