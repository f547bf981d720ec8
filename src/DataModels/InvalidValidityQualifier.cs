namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Marks a value invalid; the description is the status text that says why.
    /// </summary>
    public class InvalidValidityQualifier : IValidityQualifier
    {
        private readonly string description;

        public InvalidValidityQualifier(string description)
        {
            this.description = description;
        }

        public bool Valid
        {
            get { return false; }
        }

        public string Description
        {
            get { return this.description; }
        }
    }
}
