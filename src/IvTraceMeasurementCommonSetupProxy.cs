/*
 * Exposes the period, measurement time and measurement delay of one SMU common setting as lazily
 * created numeric proxies, each built from a setter, a getter, a values getter and a unit getter.
 * Every getter and setter checks setting.Pulsed on each call and goes to setting.Pulse in pulsed
 * mode or to setting.Step otherwise, so one proxy follows mode changes without being rebuilt. The
 * editor binds these proxies to UI fields and disposes this object in its own Dispose.
 */
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class IvTraceMeasurementCommonSetupProxy : ParamProxy
    {
        /// <exclude />
        private ISmuCommonSetting setting;
        /// <exclude />
        private INumericProxy periodTimeProxy;
        /// <exclude />
        private INumericProxy measurementTimeProxy;
        /// <exclude />
        private INumericProxy measurementTimeProxyFactor;
        /// <exclude />
        private INumericProxy measurementDelayProxy;

        /// <exclude />
        public IvTraceMeasurementCommonSetupProxy(ISmuCommonSetting setting) : base(setting)
        {
            // A null setting throws here, and every delegate below then uses setting without
            // further checks.
            if (setting == null)
            {
                throw new System.ArgumentNullException();
            }
            this.setting = setting;

            // The proxies start empty and are built on first access to their property.
            periodTimeProxy = null;
            measurementTimeProxy = null;
            measurementDelayProxy = null;
        }

        /// <exclude />
        public INumericProxy PeriodTimeProxy
        {
            get
            {
                if (periodTimeProxy != null)
                {
                    return periodTimeProxy;
                }

                // Built on first read and cached, so later reads return the same instance that a
                // UI field may already be bound to.
                return periodTimeProxy = new NumericProxy(
                    SetPeriodTimeValue,
                    GetPeriodTimeValue,
                    null,
                    null,
                    GetPeriodTimeValues,
                    GetPeriodTimeUnit);
            }
        }

        /// <exclude />
        public INumericProxy MeasurementTimeProxy
        {
            get
            {
                if (measurementTimeProxy != null)
                {
                    return measurementTimeProxy;
                }

                return measurementTimeProxy = new NumericProxy(
                    SetMeasurementTimeValue,
                    GetMeasurementTimeValue,
                    null,
                    null,
                    GetMeasurementTimeValues,
                    GetMeasurementTimeUnit);
            }
        }

        /// <exclude />
        public INumericProxy MeasurementTimeProxyFactor
        {
            get
            {
                // Kept in its own field, separate from MeasurementTimeProxy, so each property
                // keeps its own unit.
                if (measurementTimeProxyFactor != null)
                {
                    return measurementTimeProxyFactor;
                }

                // Uses the same set, get and values delegates as MeasurementTimeProxy, and only
                // the unit delegate differs, so both proxies edit one aperture time.
                return measurementTimeProxyFactor = new NumericProxy(
                    SetMeasurementTimeValue,
                    GetMeasurementTimeValue,
                    null,
                    null,
                    GetMeasurementTimeValues,
                    GetMeasurementTimeUnitFactor);
            }
        }

        /// <exclude />
        public INumericProxy MeasurementDelayProxy
        {
            get
            {
                if (measurementDelayProxy != null)
                {
                    return measurementDelayProxy;
                }

                return measurementDelayProxy = new NumericProxy(
                    SetMeasurementDelayValue,
                    GetMeasurementDelayValue,
                    null,
                    null,
                    GetMeasurementDelayValues,
                    GetMeasurementDelayUnit);
            }
        }

        /// <exclude />
        private void SetPeriodTimeValue(IQualifiedDouble value)
        {
            // Period maps to a different field per mode: PulsePeriod when pulsed, StepTime
            // otherwise. For example, a value written while Pulsed is true lands in
            // Pulse.PulsePeriod, and if Pulsed later becomes false the getter returns
            // Step.StepTime, which that write did not touch.
            if (setting.Pulsed)
            {
                setting.Pulse.PulsePeriod = value;
            }
            else
            {
                setting.Step.StepTime = value;
            }
        }

        /// <exclude />
        private IQualifiedDouble GetPeriodTimeValue()
        {
            if (setting.Pulsed)
            {
                return setting.Pulse.PulsePeriod;
            }

            return setting.Step.StepTime;

        }

        /// <exclude />
        private IQualifiedDouble[] GetPeriodTimeValues()
        {
            // Returns the list for the current mode, pulse periods or step times, so a mode change
            // also switches the list.
            if (setting.Pulsed)
            {
                return setting.Pulse.PulsePeriods;
            }

            return setting.Step.StepTimes;

        }

        /// <exclude />
        private string GetPeriodTimeUnit()
        {
            return PhysicalUnit.Time.ToString();
        }

        /// <exclude />
        private void SetMeasurementTimeValue(IQualifiedDouble value)
        {
            // Aperture time exists on both Pulse and Step, and the mode at the moment of the call
            // picks which one is written.
            if (setting.Pulsed)
            {
                setting.Pulse.ApertureTime = value;
            }
            else
            {
                setting.Step.ApertureTime = value;
            }
        }

        /// <exclude />
        private IQualifiedDouble GetMeasurementTimeValue()
        {
            if (setting.Pulsed)
            {
                return setting.Pulse.ApertureTime;
            }

            return setting.Step.ApertureTime;

        }

        /// <exclude />
        private IQualifiedDouble[] GetMeasurementTimeValues()
        {
            if (setting.Pulsed)
            {
                return setting.Pulse.ApertureTimes;
            }

            return setting.Step.ApertureTimes;

        }

        /// <exclude />
        private string GetMeasurementTimeUnit()
        {
            return PhysicalUnit.Time.ToString();
        }

		/// <exclude />
        private string GetMeasurementTimeUnitFactor()
        {
            // Returning None rather than Time is the factor proxy's only difference, and its value
            // is the same aperture time.
            return PhysicalUnit.None.ToString();
        }

        /// <exclude />
        private void SetMeasurementDelayValue(IQualifiedDouble value)
        {
            // Like the other setters, this writes the delay to Pulse.ApertureDelay or
            // Step.ApertureDelay by the current mode, so the two modes keep separate delays.
            if (setting.Pulsed)
            {
                setting.Pulse.ApertureDelay = value;
            }
            else
            {
                setting.Step.ApertureDelay = value;
            }
        }

        /// <exclude />
        private IQualifiedDouble GetMeasurementDelayValue()
        {
            if (setting.Pulsed)
            {
                return setting.Pulse.ApertureDelay;
            }

            return setting.Step.ApertureDelay;

        }

        /// <exclude />
        private IQualifiedDouble[] GetMeasurementDelayValues()
        {
            if (setting.Pulsed)
            {
                return setting.Pulse.ApertureDelays;
            }

            return setting.Step.ApertureDelays;

        }

        /// <exclude />
        private string GetMeasurementDelayUnit()
        {
            // Period, measurement time and delay all report PhysicalUnit.Time, and only
            // GetMeasurementTimeUnitFactor differs.
            return PhysicalUnit.Time.ToString();
        }
    }
}
