/*
 * Holds the time-axis settings of a scope plane: an auto-scale flag with its change event, and
 * norm and offset fields.
 */
using System;
using Agilent.B1500.GuiModels;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public interface IWaveformScopePlaneTimeUI
	{
		event EventHandler AutoScaleChanged;

		Boolean AutoScale { get; set; }

		INumericTextFieldCoordinator NormCoordinator { get; }
		INumericTextFieldCoordinator OffsetCoordinator { get; }
	}
}
