namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A named choice, e.g. a unit or a mode. Choices are told apart by their names.
    /// </summary>
    public interface IDescriptor
    {
        string Name { get; }
    }
}
