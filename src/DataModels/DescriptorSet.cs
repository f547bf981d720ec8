using System.Collections.Generic;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// An ordered list of choices, filled by Add.
    /// </summary>
    public class DescriptorSet : IDescriptorSet
    {
        private readonly List<IDescriptor> descriptors = new List<IDescriptor>();

        public void Add(IDescriptor descriptor)
        {
            this.descriptors.Add(descriptor);
        }

        public int Count
        {
            get { return this.descriptors.Count; }
        }

        public IDescriptor this[int index]
        {
            get { return this.descriptors[index]; }
        }

        /// <summary>
        /// Compares by name, since lists enumerated afresh hold new objects for the same choices.
        /// </summary>
        public bool Contains(IDescriptor descriptor)
        {
            foreach (IDescriptor item in this.descriptors)
            {
                if (item.Name == descriptor.Name)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
