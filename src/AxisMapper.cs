/*
 * Converts a data value on one axis into a drawing coordinate, and a coordinate back into a value.
 * Map runs the value through the scale mapper (value to 0..1), then the direction normalizer
 * (which may flip it), then scales by the view length and shifts by the view offset. Demap undoes
 * these steps in reverse order. Concrete subclasses supply the two abstract Update overloads. The
 * other overloads change the scale or the view without rebuilding the mapper.
 */
using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public abstract class AxisMapper
    {
        protected IAxisScaleMapper scaleMapper;
        protected IAxisDirectionNormalizer directionNormalizer;
        /// <summary>
        /// Drawing coordinate of the start of the view. It is combined with viewLength as fraction
        /// × length + offset.
        /// </summary>
        private double viewOffset;
        private double viewLength;

        public abstract void Update(AxisSetting setting);

        public abstract void Update(AxisDirection direction);

        public AxisMapper(IAxisScaleMapper scaleMapper, IAxisDirectionNormalizer directionNormalizer, RangeI viewRange)
        {
            if (scaleMapper == null || directionNormalizer == null)
            {
                throw new ArgumentNullException();
            }

            this.scaleMapper = scaleMapper;
            this.directionNormalizer = directionNormalizer;
            this.viewOffset = viewRange.Min;
            this.viewLength = viewRange.Length;
        }

        public IAxisScaleMapper ScaleMapper
        {
            get
            {
                return this.scaleMapper;
            }
        }

        public RangeD ScaleRange
        {
            get
            {
                return this.scaleMapper.ScaleRange;
            }
        }

        public void Update(IAxisScaleSetting setting)
        {
            if (setting == null)
            {
                throw new ArgumentNullException();
            }

            this.scaleMapper.Update(setting);
        }

        public void Update(RangeD range)
        {
            this.scaleMapper.Update(range);
        }

        /// <summary>
        /// Only the pixel span changes. Scale and direction are kept, so the next Map spreads the
        /// same value range over the new span.
        /// </summary>
        public void Update(RangeI viewRange)
        {
            this.viewOffset = viewRange.Min;
            this.viewLength = viewRange.Length;
        }

        /// <summary>
        /// Example: the scale gives 0.25, a reverse direction turns it into 0.75, and a view with
        /// offset 100 and length 200 gives 0.75 × 200 + 100 = 250. The result is then clamped to
        /// the Int16 span.
        /// </summary>
        public float Map(double value)
        {
            return AxisMapper.ClipToInt16(this.directionNormalizer.Normalize(this.scaleMapper.Normalize(value)) * this.viewLength + this.viewOffset);
        }

        public double Demap(double value)
        {
            // Reverses Map: (250 − 100) / 200 = 0.75, the direction gives back 0.25, and the scale
            // turns that into the value. A zero viewLength makes this double division yield
            // infinity or NaN.
            return this.scaleMapper.Denormalize(this.directionNormalizer.Denormalize((value - this.viewOffset) / this.viewLength));
        }

        public IAxisTickGenerator GetTickGenerator()
        {
            return this.scaleMapper.GetTickGenerator();
        }

        /// <summary>
        /// Clamps to [-32768, 32767], for example 40000 becomes 32767. NaN fails both comparisons
        /// and is returned as NaN, which the trace renderers treat as a gap.
        /// </summary>
        public static float ClipToInt16(double value)
        {
            return (float)(value < 0.0 ? (value < -32768.0 ? -32768.0 : value) : (value > (double)short.MaxValue ? (double)short.MaxValue : value));
        }
    }
}
