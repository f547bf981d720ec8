namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// An ordered list of choices.
    /// </summary>
    public interface IDescriptorSet
    {
        int Count { get; }

        IDescriptor this[int index] { get; }

        /// <summary>
        /// Whether a choice of the same name is in the list.
        /// </summary>
        bool Contains(IDescriptor descriptor);
    }
}
