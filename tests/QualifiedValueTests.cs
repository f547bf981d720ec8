using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Operation.TracerTest;
using Xunit;

public class QualifiedValueTests
{
    // Readouts with a unit show the compact prefixed form; an invalid value gets no unit.
    [Theory]
    [InlineData(0.0015, int.MaxValue, 0, true, "1.5mV")]
    [InlineData(-150e-6, int.MaxValue, 0, true, "-150uV")]
    [InlineData(150e3, 2, 0, true, "150kV")]
    [InlineData(2.5, int.MaxValue, 0, true, "2.5V")]
    [InlineData(1.23456e-3, 3, 0, true, "1.23mV")]
    [InlineData(1.26e-3, int.MaxValue, 1e-4, true, "1.3mV")]
    [InlineData(1.5e-21, int.MaxValue, 0, true, "1.5E-21V")]
    [InlineData(0.0015, int.MaxValue, 0, false, "1.5m")]
    public void ValueStringShowsEngineeringPrefix(double value, int digits, double resolution, bool valid, string expected)
    {
        // The flag picks the qualifier; the invalid row expects the prefix with no unit after it,
        // as in 1.5m.
        IValidityQualifier validity = valid ? (IValidityQualifier)new ValidValidityQualifier() : new InvalidValidityQualifier("C");

        // Rounding in the rows: 1.23456e-3 at 3 digits gives 1.23mV, 1.26e-3 at resolution 1e-4
        // gives 1.3mV, and 1.5e-21 lies past the prefixes and falls back to E notation.
        Assert.Equal(expected, Utility.GetValueString(new QualifiedDouble(value, digits, resolution, validity), "V"));
    }

    // The engineering display keeps the value's digits, trailing zeros included.
    [Theory]
    [InlineData(0.0015, 6, "1.50000mV")]
    [InlineData(0.0015, int.MaxValue, "1.500000000mV")]
    public void EngineeringDisplayKeepsTheSignificantDigits(double value, int digits, string expected)
    {
        var x = new QualifiedDouble(value, digits, 0, new ValidValidityQualifier());

        // Six digits keep 1.5 as 1.50000; int.MaxValue stops at ten digits, giving 1.500000000.
        Assert.Equal(expected, Utility.GetValueString(x, "V", true, NumberDisplayFormat.EngineeringFormat));
    }

    /// <summary>
    /// Spaces, a trailing unit letter and the micro sign are accepted, and an exponent combines
    /// with a prefix: -1.5E3m is -1.5e3 × 1e-3 = -1.5.
    /// </summary>
    [Theory]
    [InlineData("1.5m", 0.0015)]
    [InlineData(" 2 V", 2.0)]
    [InlineData("150\u00b5A", 150e-6)]
    [InlineData("-1.5E3m", -1.5)]
    [InlineData("1E-21", 1e-21)]
    public void TypedTextParsesWithPrefixAndUnit(string text, double expected)
    {
        Assert.Equal(expected, UnitPrefixConverter.ConvertFromString(text));
    }

    [Theory]
    [InlineData("abc")]
    [InlineData("1.5m2")]
    public void TextThatIsNoNumberDoesNotParse(string text)
    {
        // Text left after the prefix, as the 2 in 1.5m2, makes the whole string fail.
        Assert.Throws<FormatException>(() => UnitPrefixConverter.ConvertFromString(text));
    }

    // What the axis labels and readouts show (up to 10 digits) reads back as the same value.
    [Theory]
    [InlineData(-123.456e-9)]
    [InlineData(0.0)]
    [InlineData(2.5e-20)]
    public void ShownValueParsesBackToTheSameValue(double value)
    {
        // Exact equality: the shown text must carry enough digits to rebuild the same double.
        Assert.Equal(value, UnitPrefixConverter.ConvertFromString(UnitPrefixConverter.ConvertToString(new FullScaleQualifiedDouble(value))));
    }
}
