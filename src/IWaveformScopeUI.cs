/*
 * Defines a scope view that exposes its graph canvas and can apply its background color.
 */
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public interface IWaveformScopeUI : IItemizing, IMessaging
    {
        GraphCanvas Canvas { get; }

        void ApplyBackgroundColor();
    }
}
