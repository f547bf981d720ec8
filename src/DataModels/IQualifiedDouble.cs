using System;

namespace Agilent.B1500.DataModels
{
    /// <summary>
    /// A double with the precision it is shown at and its validity. SignificantDigits of
    /// int.MaxValue means no digit limit; a Resolution of 0 means no resolution limit, otherwise
    /// the value is shown rounded to a multiple of it.
    /// </summary>
    public interface IQualifiedDouble : ICloneable
    {
        double Value { get; set; }

        int SignificantDigits { get; }

        double Resolution { get; }

        IValidityQualifier Validity { get; }

        T Clone<T>();
    }
}
