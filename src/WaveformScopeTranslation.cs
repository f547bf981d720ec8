/*
 * Holds one axis's scale. The per-division norm is kept in range by a DecadeRegulator, and the
 * offset is an IQualifiedDouble whose resolution follows ratio × norm; autoscale and
 * scaling-option flags sit alongside. Norm changes go through SetNorm, which refuses zero or
 * infinite results, and then requalify the offset. Expand also keeps the offset-to-norm ratio
 * under AboutZero. AutoScaleNorm and AutoScaleOffset compute a 1-2-5 step and a matching offset
 * from a data range without changing state. Cloning copies the regulator and offset objects.
 */
using System;

using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class WaveformScopeTranslation : ICloneable
    {
        private readonly Double ratio;
        private DecadeRegulator normalizer;

        private Double norm;
        private IQualifiedDouble offset;
        
        private Boolean autoScale;
        private ScalingOption scalingOption;

        public WaveformScopeTranslation() : this(0, null, 1, Zero())
        {
        }

        public WaveformScopeTranslation(Double ratio) : this(ratio, null, 1, Zero())
        {
        }

        public WaveformScopeTranslation(IQualifiedDouble offset) : this(0, null, 1, offset)
        {
        }

        public WaveformScopeTranslation(DecadeRegulator normalizer) : this(0, normalizer, 1, Zero())
        {
        }

        protected WaveformScopeTranslation(Double ratio, DecadeRegulator normalizer, Double norm, IQualifiedDouble offset)
        {
            // The ratio is stored as its absolute value. The default is 0, with which
            // QualifyOffset only clones the offset and adds no resolution.
            this.ratio = Math.Abs(ratio);

            this.normalizer = normalizer != null ? normalizer.Clone<DecadeRegulator>() : new DecadeRegulator();

            this.norm = norm;
            this.normalizer.Regulate(ref this.norm);
            // The initial norm of 1 is regulated first, and the offset's resolution is derived
            // from it.
            this.offset = QualifyOffset(offset != null ? offset.Clone<IQualifiedDouble>() : Zero(), this.ratio * this.norm);
            this.autoScale = false;
            this.scalingOption = ScalingOption.AboutCenter;
        }

        protected WaveformScopeTranslation(WaveformScopeTranslation x)
        {
            this.ratio = x.ratio;
            this.normalizer = x.normalizer.Clone<DecadeRegulator>();
            this.norm = x.norm;
            this.offset = x.offset.Clone<IQualifiedDouble>();
            this.autoScale = x.autoScale;
            this.scalingOption = x.scalingOption;
        }

        Object ICloneable.Clone()
        {
            return new WaveformScopeTranslation(this);
        }

        public Double Offset
        {
            get { return this.offset.Value; }
            // Writes into the current offset object without requalifying it.
            set { this.offset.Value = value; }
        }

        public Double Norm
        {
            get { return this.norm; }
            set
            {
                SetNorm(value);
                // Replaces the offset object so its resolution follows the new norm.
                this.offset = QualifyOffset(this.offset, this.ratio * this.norm);
            }
        }

        public Boolean AutoScale
        {
            get { return this.autoScale; }
            set { this.autoScale = value; }
        }

        public ScalingOption ScalingOption
        {
            get { return this.scalingOption; }
            set { this.scalingOption = value; }
        }

        public IQualifiedDouble QualifyOffset()
        {
            return QualifyOffset(this.offset, this.ratio * this.norm);
        }

        public IQualifiedDouble QualifyNorm()
        {
            // The norm borrows the offset's qualification, with only the value swapped.
            IQualifiedDouble qualified = this.offset.Clone<IQualifiedDouble>();
            qualified.Value = this.norm;
            return qualified;
        }

        public Double AutoScaleNorm(Int32 division, Double min, Double max)
        {
            // Rounds (max − min) / division up to a 1, 2 or 5 step. For example, min 0, max 27 and
            // division 9 give 3, a decade exponent of 0 and mantissa 3, so the result is 5. When
            // max equals min the quotient is 0, Log10 gives negative infinity, and the result
            // works out to 0.
            Double norm = (max - min) / division;
            Double signal = Math.Log10(Math.Abs(norm));
            signal = Math.Floor(signal);
            norm = Math.Abs(norm * Math.Pow(10, -signal));
            if (norm > 5) norm = 10 * Math.Pow(10, signal);
            else if (norm > 2) norm = 5 * Math.Pow(10, signal);
            else norm = 2 * Math.Pow(10, signal);
            return norm;
        }

        public Double AutoScaleOffset(Double min, Double max, Double norm)
        {
            Double mid = (min + max) / 2;
            // The offset is the negated midpoint snapped to whole norms. For example, midpoint
            // 13.5 with norm 5 gives 2.7, which rounds to 3, so the offset is −15. Math.Round
            // rounds halves to even, so 2.5 gives 2.
            Double offset = -(Math.Round(mid / norm)) * norm;
            return offset;
        }

        public void Expand(Double value)
        {
            // The ratio is taken against the old norm, before Norm changes it.
            Double offsetRatio = this.offset.Value / norm;
            Norm = value;
            if (this.scalingOption == ScalingOption.AboutZero)
                this.Offset = offsetRatio * Norm;
        }

        private void SetNorm(Double value)
        {
            this.normalizer.Regulate(ref value);
            // A regulated value of zero or infinity is discarded and the stored norm stays as it
            // was.
            if ((value == 0 || Double.IsInfinity(value) == true))
            {
                value = this.norm;
                this.normalizer.Regulate(ref value);
            }
            else this.norm = value;
        }

        private static IQualifiedDouble Zero()
        {
            return new FullScaleQualifiedDouble(0);
        }

        private static IQualifiedDouble QualifyOffset(IQualifiedDouble value, Double resolution)
        {
            if (resolution != 0)
            {
                // The resolution is the absolute value of ratio × norm. For example, ratio 0.1 and
                // norm 2 give 0.2.
                return new QualifiedDouble(value.Value, Int32.MaxValue, Math.Abs(resolution), new ValidValidityQualifier()).Cast<IQualifiedDouble>();
            }
            return value.Clone<IQualifiedDouble>();
        }
    }
}
