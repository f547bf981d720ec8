namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// Tells whether a value is valid, with a status text. The text is what the track files
    /// write in the status column; it is empty for an ordinary valid value.
    /// </summary>
    public interface IValidityQualifier
    {
        bool Valid { get; }

        string Description { get; }
    }
}
