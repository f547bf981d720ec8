namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// Part of the graph plane setting that has changed.
    /// </summary>
    public enum GraphPlaneChangedItem
    {
        /// <summary>
        /// The whole setting.
        /// </summary>
        All,
        /// <summary>
        /// Scale, polarity or range of the horizontal axis.
        /// </summary>
        HorizontalScaleSetting,
        /// <summary>
        /// Direction of the horizontal axis.
        /// </summary>
        HorizontalDirection,
        /// <summary>
        /// Scale, polarity or range of the vertical axis.
        /// </summary>
        VerticalScaleSetting,
        /// <summary>
        /// Direction of the vertical axis.
        /// </summary>
        VerticalDirection
    }
}
