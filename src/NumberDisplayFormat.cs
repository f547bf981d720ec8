/*
 * Chooses how numbers are displayed: engineering format or scientific notation.
 */
using Agilent.B1500.Nls;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public enum NumberDisplayFormat
	{
		EngineeringFormat,
		ScientificNotation
	}
}
