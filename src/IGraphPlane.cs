using System;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// グラフのプレーン描画操作に提供するインターフェースです。
    /// </summary>
    public interface IGraphPlane
    {
        /// <summary>
        /// 
        /// </summary>
        event GraphPlaneChangedEventHandler SettingChanged;

        /// <summary>
        /// 
        /// </summary>
        event EventHandler DefinitionChanged;

        /// <summary>
        /// 
        /// </summary>
        event GraphPlaneChangedEventHandler ScaleChanged;

        /// <summary>
        /// 
        /// </summary>
        GraphPlaneSetting Setting { get; }
        /// <summary>
        /// Style settings for the plane, kept apart from Setting. Changes to Setting and scale are
        /// reported through SettingChanged and ScaleChanged; no event here is tied to Style.
        /// </summary>
        GraphPlaneStyleSetting Style { get; }

        /// <summary>
        /// 
        /// </summary>
        /// <param name="range"></param>
        /// <param name="eventNotification"></param>
        /// <returns></returns>
        bool SetRange(IRange<double, double> range, bool eventNotification);

        /// <summary>
        /// 
        /// </summary>
        /// <param name="horizontal"></param>
        /// <param name="vertical"></param>
        void Zoom(RangeD horizontal, RangeD vertical);
    }
}
