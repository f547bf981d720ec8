/*
 * Defines a mapping-traits panel with text, an enable state, offset and norm fields, a pen option
 * and an auto-scale flag. It raises events when the text or auto-scale changes and when a key is
 * pressed.
 */
using System;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public interface IWaveformScopeMappingTraitsUI : IItemizing, IMessaging
    {
        event EventHandler TextChanged;
		/// <summary>
		/// Carries an Int32, the same type as the index that Key takes.
		/// </summary>
		event GenericEventHandler<Object, GenericEventArgs<Int32>> Keyed;
        event EventHandler AutoScaleChanged;

        String Text { get; set; }
        Boolean Enabled { get; set; }

        INumericTextFieldCoordinator Offset { get; }
		INumericTextFieldCoordinator Norm { get; }
        IPenOptionUI WaveformPen { get; }

        Boolean AutoScale { get; set; }

        void Key(Int32 index);
	}
}
