namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Applies the axis direction to normalized (0 to 1) axis positions.
    /// </summary>
    public interface IAxisDirectionNormalizer
    {
        /// <summary>
        /// Maps a normalized position onto the screen direction.
        /// </summary>
        double Normalize(double normalized);

        /// <summary>
        /// Inverse of Normalize.
        /// </summary>
        double Denormalize(double normalized);
    }
}
