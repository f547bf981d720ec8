using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Joins a numeric field to the get/set methods of a setting. Any method may be null: a null
    /// setter makes the value read-only, null script methods mean the value has no text form, a
    /// null enumerator means no candidates and a null unit method means no unit.
    /// </summary>
    public class NumericProxy : INumericProxy, INumericProxyManip
    {
        public delegate void SetValueMethod(IQualifiedDouble value);
        public delegate IQualifiedDouble GetValueMethod();
        public delegate void SetScriptMethod(string script);
        public delegate string GetScriptMethod();
        public delegate IQualifiedDouble[] EnumeratingMethod();
        public delegate string GettingUnitMethod();

        private SetValueMethod setValue;
        private GetValueMethod getValue;
        private SetScriptMethod setScript;
        private GetScriptMethod getScript;
        private EnumeratingMethod enumerate;
        private GettingUnitMethod getUnit;
        private INumericValueStepper stepper;

        public NumericProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate, GettingUnitMethod getUnit)
        {
            this.setValue = setValue;
            this.getValue = getValue;
            this.setScript = setScript;
            this.getScript = getScript;
            this.enumerate = enumerate;
            this.getUnit = getUnit;
        }

        public NumericProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate)
            : this(setValue, getValue, setScript, getScript, enumerate, null)
        {
        }

        public event EventHandler ValueChangeAsserted;

        public INumericValueStepper Stepper
        {
            get { return this.stepper; }
            set { this.stepper = value; }
        }

        public string Unit
        {
            get { return this.getUnit != null ? this.getUnit() ?? string.Empty : string.Empty; }
        }

        public IQualifiedDouble GetValue()
        {
            return this.getValue();
        }

        public void SetValue(IQualifiedDouble value)
        {
            this.setValue(value);
        }

        public string GetScript()
        {
            return this.getScript != null ? this.getScript() : null;
        }

        public void SetScript(string script)
        {
            if (this.setScript == null) throw new NotNumericInputException();
            this.setScript(script);
        }

        public IQualifiedDouble[] GetCandidates()
        {
            return this.enumerate != null ? this.enumerate() ?? new IQualifiedDouble[0] : new IQualifiedDouble[0];
        }

        public void AssertValueChange()
        {
            if (this.ValueChangeAsserted != null) this.ValueChangeAsserted(this, EventArgs.Empty);
        }
    }
}
