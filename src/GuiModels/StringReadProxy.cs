namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Joins a read-only string label to the getter of a setting.
    /// </summary>
    public class StringReadProxy : IStringReadProxy
    {
        public delegate string GetValueMethod();

        private GetValueMethod getValue;

        public StringReadProxy(GetValueMethod getValue)
        {
            this.getValue = getValue;
        }

        public string GetValue()
        {
            return this.getValue();
        }
    }
}
