/*
 * An AxisMapper for the vertical axis whose direction normalizer is built with
 * AxisDirectionNormalizer.CreateVertical, both at construction and on each update.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class VerticalAxisMapper : AxisMapper
    {
        // VerticalAxisMapper class

        public VerticalAxisMapper(
            AxisSetting setting,
            RangeI viewRange
            ) : base(
                new AxisScaleMapper(setting.ScaleSetting),
                AxisDirectionNormalizer.CreateVertical(setting.Direction), 
                viewRange)
        {
            // Does nothing.
        }

        /// <summary>
        /// Replaces the direction first, then hands the scale setting and the scale range to the
        /// base overloads.
        /// </summary>
        public override void Update(AxisSetting setting)
        {
            this.directionNormalizer = AxisDirectionNormalizer.CreateVertical(setting.Direction);
            this.Update(setting.ScaleSetting);
            this.Update(setting.ScaleRange);
        }

        /// <summary>
        /// Changes only the direction; scale and range stay as they were.
        /// </summary>
        public override void Update(AxisDirection direction)
        {
            this.directionNormalizer = AxisDirectionNormalizer.CreateVertical(direction);
        }
    }
}
