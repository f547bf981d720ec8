/*
 * Defines the settings surface for graph appearance. It has color and pen options for each drawn
 * element, radio buttons for number format, digit fields for marker, monitor and intercept values,
 * and check boxes for clearing or retaining traces. Applied and Reset events report the user's
 * commands. The preview members let a host supply colors and react to preview requests apart from
 * those commands. SetProxy binds the three digit settings to numeric proxies that the caller
 * supplies.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;


namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// 
    /// </summary>
    public interface IGraphicTraitsUI
    {
        /// <summary>
        /// 
        /// </summary>
        event EventHandler Applied;

        /// <summary>
        /// 
        /// </summary>
        event EventHandler Reset;

        /// <summary>
        /// Hands handlers a PresetGraphColors value to preview, rather than the usual sender and
        /// event-argument pair.
        /// </summary>
        event Action<PresetGraphColors> PreviewColorSet;

        /// <summary>
        /// Raised to drop a preview; handlers receive this UI instance itself, unlike the
        /// EventHandler events above.
        /// </summary>
        event Action<IGraphicTraitsUI> CancelPreview;

        /// <summary>
        /// Callback assigned by the host that the implementation can call to obtain a
        /// PresetGraphColors value.
        /// </summary>
        Func<PresetGraphColors> GetInitialColors { get; set; }

        /// <summary>
        /// Hook assigned by the host; the implementation decides when to invoke it.
        /// </summary>
        Action PreviewApplying { get; set; }

        /// <summary>
        /// Read-write flag that sits beside PreviewApplying.
        /// </summary>
        bool SuspendPreviewApplying { get; set; }

        /// <summary>
        /// 
        /// </summary>
        IColorOptionUI Background { get; }

        /// <summary>
        /// 
        /// </summary>
        IColorOptionUI Frame { get; }

        /// <summary>
        /// 
        /// </summary>
        IColorOptionUI Axis { get; }

        /// <summary>
        /// 
        /// </summary>
        IPenOptionUI Grid { get; }

        /// <summary>
        /// 
        /// </summary>
        IColorOptionUI Text { get; }

        /// <summary>
        /// 
        /// </summary>
        IColorOptionUI Marker { get; }

        /// <summary>
        /// 
        /// </summary>
        IColorOptionUI Line { get; }

        /// <summary>
        /// 
        /// </summary>
        IPenOptionUI WorkingTrace { get; }

        /// <summary>
        /// 
        /// </summary>
        IPenOptionUI TrackingTrace { get; }

        /// <summary>
        /// 
        /// </summary>
        IPenOptionUI ReferenceTrace { get; }

        /// <summary>
        /// 
        /// </summary>
        RadioButton MarkerEngRadioButton { get; }

        /// <summary>
        /// 
        /// </summary>
        RadioButton MarkerSciRadioButton { get; }

        /// <summary>
        /// 
        /// </summary>
        TextBoxNumericField MarkerDigitsField { get; }

        /// <summary>
        /// 
        /// </summary>
        RadioButton MonitorEngRadioButton { get; }

        /// <summary>
        /// 
        /// </summary>
        RadioButton MonitorSciRadioButton { get; }

        /// <summary>
        /// 
        /// </summary>
        TextBoxNumericField MonitorDigitsField { get; }

        /// <summary>
        /// 
        /// </summary>
        RadioButton InterceptEngRadioButton { get; }

        /// <summary>
        /// 
        /// </summary>
        RadioButton InterceptSciRadioButton { get; }

        /// <summary>
        /// 
        /// </summary>
        TextBoxNumericField InterceptDigitsField { get; }

        /// <summary>
        /// 
        /// </summary>
        CheckBox ClearTraceCheckBox { get; }

        /// <summary>
        /// 
        /// </summary>
        CheckBox RetainTraceCheckBox { get; }

        /// <summary>
        /// 
        /// </summary>
        void SetProxy(NumericProxy marker, NumericProxy monitor, NumericProxy intercept);

        /// <summary>
        /// Has the EventHandler signature, so it can be subscribed directly to any plain event,
        /// such as Reset.
        /// </summary>
        void ResetGuiState(object sender, EventArgs e);
    }
}
