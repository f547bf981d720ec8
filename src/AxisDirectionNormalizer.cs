/*
 * Provides the pair of mappers that turn a 0..1 axis fraction into a drawing fraction and back.
 * The two factories pick a mapper from an AxisDirection, and each mapper's Normalize and
 * Denormalize are inverses of each other. Vertical and horizontal axes read the same enum the
 * opposite way round: vertical Forward and horizontal Reverse both flip the fraction.
 */
using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public class AxisDirectionNormalizer
    {
        public static IAxisDirectionNormalizer CreateVertical(AxisDirection direction)
        {
            // Any direction other than the two handled here throws InvalidOperationException
            // instead of falling back to a default mapper.
            switch (direction)
            {
                case AxisDirection.Forward:
                    return new AxisDirectionNormalizer.AxisReverseDirectionMapper();
                case AxisDirection.Reverse:
                    return new AxisDirectionNormalizer.AxisForwardDirectionMapper();
                default:
                    throw new InvalidOperationException();
            }
        }

        public static IAxisDirectionNormalizer CreateHorizontal(AxisDirection direction)
        {
            switch (direction)
            {
                case AxisDirection.Forward:
                    return new AxisDirectionNormalizer.AxisForwardDirectionMapper();
                case AxisDirection.Reverse:
                    return new AxisDirectionNormalizer.AxisReverseDirectionMapper();
                default:
                    throw new InvalidOperationException();
            }
        }

        /// <summary>
        /// Identity mapping: the fraction passes through unchanged in both directions.
        /// </summary>
        private class AxisForwardDirectionMapper : IAxisDirectionNormalizer
        {
            public double Normalize(double normalized)
            {
                return normalized;
            }

            public double Denormalize(double normalized)
            {
                return normalized;
            }
        }

        /// <summary>
        /// Mirrors the fraction about 0.5, for example 0.25 becomes 0.75. Applying the mapping
        /// twice gives back the input, so Normalize and Denormalize can share the same formula.
        /// </summary>
        private class AxisReverseDirectionMapper : IAxisDirectionNormalizer
        {
            public double Normalize(double normalized)
            {
                return 1.0 - normalized;
            }

            public double Denormalize(double normalized)
            {
                return 1.0 - normalized;
            }
        }
    }
}
