namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Marks a value valid. Without a description the status text is empty, which the track
    /// readers read back as a plain valid value.
    /// </summary>
    public class ValidValidityQualifier : IValidityQualifier
    {
        private readonly string description;

        public ValidValidityQualifier()
            : this(string.Empty)
        {
        }

        public ValidValidityQualifier(string description)
        {
            this.description = description;
        }

        public bool Valid
        {
            get { return true; }
        }

        public string Description
        {
            get { return this.description; }
        }
    }
}
