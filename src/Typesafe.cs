namespace Agilent.B1500.Test.Operation.TracerTest
{
    using System;

    using Agilent.B1500.DataModels;
    using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

    // Defines facilities for the type safety.
    static class Typesafe
    {
        // Typesafe class

        // Casts the specified value to the specified type.
        public static T Cast<T>(
            T x)
        {
            // Identity. Only the type argument matters, for example to force a static type at the
            // call site.
            return x;
        }

        // Clones the value.
        public static T Clone<T>(
            T x) where T : ICloneable
        {
            // Throws InvalidCastException if Clone returns a different type.
            return (T)x.Clone();
        }

        // Ensures that the value is not null.
        public static T ThrowForNull<T>(
            this T x)
        {
            // For non-nullable value types this is never true, so they always pass.
            if (x == null)
            {
                throw new ArgumentNullException();
            }
            return x;
        }

        // Ensures that the sample is not null.
        public static Sample<T, T> ThrowForNull<T>(
            Sample<T, T> s)
        {
            // Chosen over the generic overload for Sample<T, T>. It checks both coordinates and
            // throws ArgumentException, not ArgumentNullException.
            if ((s.X == null) || (s.Y == null))
            {
                throw new ArgumentException();
            }
            return s;
        }
    }
}
