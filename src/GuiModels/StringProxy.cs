using System;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Joins a string field to the get/set methods of a setting; the script and enumerating
    /// methods may be null.
    /// </summary>
    public class StringProxy : IStringProxy, IStringProxyManip
    {
        public delegate void SetValueMethod(string value);
        public delegate string GetValueMethod();
        public delegate void SetScriptMethod(string script);
        public delegate string GetScriptMethod();
        public delegate string[] EnumeratingMethod();

        private SetValueMethod setValue;
        private GetValueMethod getValue;
        private SetScriptMethod setScript;
        private GetScriptMethod getScript;
        private EnumeratingMethod enumerate;

        public StringProxy(SetValueMethod setValue, GetValueMethod getValue, SetScriptMethod setScript, GetScriptMethod getScript, EnumeratingMethod enumerate)
        {
            this.setValue = setValue;
            this.getValue = getValue;
            this.setScript = setScript;
            this.getScript = getScript;
            this.enumerate = enumerate;
        }

        public event EventHandler ValueChangeAsserted;

        public string GetText()
        {
            return this.getScript != null ? this.getScript() : this.getValue();
        }

        public void SetText(string text)
        {
            if (this.setScript != null) this.setScript(text);
            else this.setValue(text);
        }

        public string[] GetCandidates()
        {
            return this.enumerate != null ? this.enumerate() ?? new string[0] : new string[0];
        }

        public void AssertValueChange()
        {
            if (this.ValueChangeAsserted != null) this.ValueChangeAsserted(this, EventArgs.Empty);
        }
    }
}
