using System;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Joins a descriptor field to the get/set methods of a setting and to the enumerator of its
    /// choices; the script methods may be null.
    /// </summary>
    public class DescriptorProxy : IDescriptorProxy, IDescriptorProxyManip
    {
        public delegate void SetValueMethod(IDescriptor value);
        public delegate IDescriptor GetValueMethod();
        public delegate void SetScriptMethod(string script);
        public delegate string GetScriptMethod();
        public delegate IDescriptorSet EnumeratingMethod();

        private SetValueMethod setValue;
        private GetValueMethod getValue;
        private SetScriptMethod setScript;
        private GetScriptMethod getScript;
        private EnumeratingMethod enumerate;

        /// <summary>
        /// setValue and getValue are called without a null check, so they are required; setScript,
        /// getScript and enumerate may be null.
        /// </summary>
        public DescriptorProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate)
        {
            this.setValue = setValue;
            this.getValue = getValue;
            this.setScript = setScript;
            this.getScript = getScript;
            this.enumerate = enumerate;
        }

        public event EventHandler ValueChangeAsserted;
        public event EventHandler CandidatesChangeAsserted;

        public IDescriptor GetValue()
        {
            return this.getValue();
        }

        public void SetValue(IDescriptor value)
        {
            this.setValue(value);
        }

        public string GetScript()
        {
            // Without a getter the value's name is always shown.
            return this.getScript != null ? this.getScript() : null;
        }

        public void SetScript(string script)
        {
            // Without a setter no typed text is accepted; this message is what the messenger
            // shows.
            if (this.setScript == null) throw new FormatException("'" + script + "' is not one of the choices.");
            this.setScript(script);
        }

        public IDescriptorSet GetCandidates()
        {
            // The coordinator reads null as an empty list.
            return this.enumerate != null ? this.enumerate() : null;
        }

        public void AssertValueChange()
        {
            // Raised synchronously; listening fields re-read value and candidates before this
            // returns.
            if (this.ValueChangeAsserted != null) this.ValueChangeAsserted(this, EventArgs.Empty);
        }

        public void AssertCandidatesChange()
        {
            if (this.CandidatesChangeAsserted != null) this.CandidatesChangeAsserted(this, EventArgs.Empty);
        }
    }
}
