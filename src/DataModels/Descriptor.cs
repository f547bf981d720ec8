namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A named choice; without a name it is the empty choice.
    /// </summary>
    public class Descriptor : IDescriptor
    {
        private readonly string name;

        public Descriptor()
            : this(string.Empty)
        {
        }

        public Descriptor(string name)
        {
            this.name = name;
        }

        public string Name
        {
            get { return this.name; }
        }
    }
}
