/*
 * Specializes AxisMapper for the horizontal axis by building its direction normalizer with
 * AxisDirectionNormalizer.CreateHorizontal.
 */
namespace Agilent.B1500.Test.Operation.TracerTest {

    public class HorizontalAxisMapper : AxisMapper {

        public HorizontalAxisMapper(AxisSetting setting, RangeI viewRange)
            : base(new AxisScaleMapper(setting.ScaleSetting), AxisDirectionNormalizer.CreateHorizontal(setting.Direction), viewRange) {
        }

        public override void Update(AxisSetting setting) {
            // Replaces the direction normalizer first, then passes the scale setting and scale
            // range to the base Update overloads.
            this.directionNormalizer = AxisDirectionNormalizer.CreateHorizontal(setting.Direction);
            Update(setting.ScaleSetting);
            Update(setting.ScaleRange);
        }

        public override void Update(AxisDirection direction) {
            this.directionNormalizer = AxisDirectionNormalizer.CreateHorizontal(direction);
        }
    }
}
