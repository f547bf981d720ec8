/*
 * Binds one primary SMU sweep setting to two editing views, a collapsed one and an expanded one,
 * through a single proxy built from that setting. The constructor gives every field coordinator of
 * both views a proxy and subscribes handlers, most of which call AssertValueChange on the proxies
 * of related fields across both views, and several of which then raise PulseTimingChanged or
 * NosChanged. Polarity changes and outside callers go through Update, which refreshes the proxy
 * first and both views after it. The Set methods spread shared services over the coordinators,
 * QueryCorrespondents maps a data name to fields, and Dispose releases the proxy.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    /// <summary>
    /// ISmuPrimarySweepSettingについての設定入力補助のGUIの処理を担当する。
    /// </summary>
    public class IvTracePrimarySetupEditor : SingleAutoRefHolder, IItemizing,
        IMessaging, INotchDataUser {
        //  プライマリの設定。
        private ISmuPrimarySweepSetting primary;

        //  Modelのためのプロキシ。
        private IvTracePrimarySetupProxy proxy;

        //  簡易編集用のGUI。
        private IIvTraceCollapsedPrimarySetupUI collapsedGui;

        //  詳細編集用のGUI。
        private IIvTraceExpandedPrimarySetupUI expandedGui;

        //  パルス測定のタイミングが変了したときにコールする。
        private EventHandler pulseTimingChanged;

        //  ステップ数が変化したときにコールする。
        private EventHandler nosChanged;

        /// <summary>
        /// IvTracePrimarySetupEditorのコンストラクタ。
        /// </summary>
        /// <param name="primary">プライマリの設定</param>
        /// <param name="collapsedGui">簡易設定用のGUI</param>
        /// <param name="expandedGui">詳細設定用のGUI</param>
        public IvTracePrimarySetupEditor(
                ISmuPrimarySweepSetting primary, 
                IIvTraceCollapsedPrimarySetupUI collapsedGui, 
                IIvTraceExpandedPrimarySetupUI expandedGui) 
                : base(Typesafe.ThrowForNull(primary)) {
            // The base constructor call has already rejected a null primary and passed the checked
            // value on. Here the returned value is not used, because the parameters themselves are
            // stored below. These checks run before the proxy is created and before any handler is
            // attached, so a null view makes construction fail before anything has been subscribed
            // on the other view.
            Typesafe.ThrowForNull(collapsedGui);
            // Both checks must stay ahead of the first use of either view. The collapsed view is
            // dereferenced a few statements later and the expanded view after that. Moving a check
            // below that first use would let a null view fail on a member access instead of on
            // this explicit check.
            Typesafe.ThrowForNull(expandedGui);
            //  プライマリを記憶しておく。
            this.primary = primary;

            //  プロキシを作っておく。
            this.proxy = new IvTracePrimarySetupProxy(primary);

            //  簡易編集用GUIを記憶しておく。
            this.collapsedGui = collapsedGui;
            //  簡易編集用GUIMode欄にモード用プロキシを設定しておく。
            this.collapsedGui.ModeFieldCoordinator.Proxy = this.proxy.ModeProxy;
            //  簡易編集用GUIMode欄に変化があったときの応答を設定しておく。
            this.collapsedGui.ModeFieldCoordinator.ValueChanged += 
                    this.UpdateDependentOnCollapsedModeField;
            //  簡易編集用GUIにStop欄にプロキシを設定しておく。
            this.collapsedGui.StopFieldCoordinator.Proxy = this.proxy.StopProxy;
            //  簡易編集用GUIのStop欄に変化があったときの応答を設定しておく。
            this.collapsedGui.StopFieldCoordinator.ValueChanged +=
                    this.UpdateDependentOnCollapsedStopField;
            //  簡易編集用GUIにNumberOfStep欄にプロキシを設定しておく。
            this.collapsedGui.NoOfStepsFieldCoordinator.Proxy = 
                    this.proxy.NoOfStepsProxy;
            //  簡易編集用GUIのNumberOfStep欄に変化があったときの応答を設定しておく。
            this.collapsedGui.NoOfStepsFieldCoordinator.ValueChanged += 
                    this.UpdateDependentOnCollapsedNoOfStepsField;
            //  簡易編集用GUIにCompliance欄にプロキシを設定しておく。
            this.collapsedGui.ComplianceFieldCoordinator.Proxy = this.proxy.ComplianceProxy;
            //  簡易編集用GUIのCompliance欄に変化があったときの応答を設定しておく。
            this.collapsedGui.ComplianceFieldCoordinator.ValueChanged +=
                    this.UpdateDependentOnCollapsedComplianceField;
            //  簡易編集用GUIにPolarityスイッチにプロキシを設定しておく。
            this.collapsedGui.StopPolarity.Proxy = this.proxy.StopPolarityProxy;
            //  簡易編集用GUIのPolarity欄に変化があったときの応答を設定しておく。
            this.collapsedGui.StopPolarity.PolarityChanged +=
                    this.UpdateDependentOnLimitationByPolarity;

            //  詳細編集用GUIを記憶しておく。
            this.expandedGui = expandedGui;
            //  詳細編集用GUIにパルス測定かどうかを設定しておく。
            this.expandedGui.Pulsed = this.proxy.IsOutputModePulsed;
            // This class sets Pulsed and OutputVCompOperable only here and in Update, so any new
            // path that changes the output mode must end in Update for these two flags to follow
            // it. For Mode, Stop, NoOfSteps and Compliance, the expanded view receives proxies
            // from the proxy's Create methods, while the collapsed view gets the ModeProxy,
            // StopProxy, NoOfStepsProxy and ComplianceProxy properties. The handlers below
            // therefore assert changes on the matching field of the other view explicitly.
            this.expandedGui.OutputVCompOperable = this.proxy.OutputVCompOperable;
            //  詳細編集用GUIのMode欄にプロキシを設定しておく。
            this.expandedGui.ModeFieldCoordinator.Proxy = this.proxy.CreateModeProxy();
            //  詳細編集用GUIのMode欄に変化があったときの応答を設定しておく。
            this.expandedGui.ModeFieldCoordinator.ValueChanged +=
                    this.UpdateDependentOnExpandedModeField;
            //  詳細編集用GUIのStart欄にプロキシを設定しておく。
            this.expandedGui.StartFieldCoordinator.Proxy = this.proxy.StartProxy;
            //  詳細編集用GUIのStart欄に変化があったときの応答を設定しておく。
            this.expandedGui.StartFieldCoordinator.ValueChanged +=
                    this.UpdateDependentOnExpandedStartField;
            //  詳細編集用GUIのStop欄にプロキシを設定しておく。
            this.expandedGui.StopFieldCoordinator.Proxy = this.proxy.CreateStopProxy();
            //  詳細編集用GUIのStop欄に変化があったときの応答を設定しておく。
            this.expandedGui.StopFieldCoordinator.ValueChanged +=
                    this.UpdateDependentOnExpandedStopField;
            //  詳細編集用GUIのNumberOfStep欄にプロキシを設定しておく。
            this.expandedGui.NoOfStepsFieldCoordinator.Proxy = 
                    this.proxy.CreateNoOfStepsProxy();
            //  詳細編集用GUIのNumberOfStep欄に変化があったときの応答を設定しておく。
            this.expandedGui.NoOfStepsFieldCoordinator.ValueChanged +=
                    this.UpdateDependentOnExpandedNoOfStepsField;
            //  詳細編集用GUIのStep欄にプロキシを設定しておく。
            this.expandedGui.StepFieldCoordinator.Proxy = this.proxy.StepProxy;
            //  詳細編集用GUIのInterlacing欄にプロキシを設定しておく。
            this.expandedGui.InterlacingFieldCoordinator.Proxy = this.proxy.InterlacingProxy;
            //  詳細編集用GUIのPulseBase欄にプロキシを設定しておく。
            this.expandedGui.PulseBaseFieldCoordinator.Proxy = this.proxy.PulseBaseProxy;
            //  詳細編集用GUIのPulseBase欄に変化があったときの応答を設定しておく。
            this.expandedGui.PulseBaseFieldCoordinator.ValueChanged +=
                    this.UpdateDependentOnExpandedPulseBaseField;
            //  詳細編集用GUIのPulseWidth欄にプロキシを設定しておく。
            this.expandedGui.PulseWidthFieldCoordinator.Proxy = this.proxy.PulseWidthProxy;
            //  詳細編集用GUIのPulseWidth欄に変化があったときの応答を設定しておく。
            this.expandedGui.PulseWidthFieldCoordinator.ValueChanged +=
                    this.UpdateDependentOnExpandedPulseWidthField;
            //  詳細編集用GUIのPulseDelay欄にプロキシを設定しておく。
            this.expandedGui.PulseDelayFieldCoordinator.Proxy = this.proxy.PulseDelayProxy;
            //  詳細編集用GUIのPulseDelay欄に変化があったときの応答を設定しておく。
            this.expandedGui.PulseDelayFieldCoordinator.ValueChanged +=
                    this.NotifyPulseTimingChange;
            //  詳細編集用GUIのComplinace欄にプロキシを設定しておく。
            this.expandedGui.ComplianceFieldCoordinator.Proxy = this.proxy.CreateComplianceProxy();
            //  詳細編集用GUIのCompliance欄に変化があったときの応答を設定しておく。
            this.expandedGui.ComplianceFieldCoordinator.ValueChanged +=
                    this.UpdateDependentOnExpandedComplianceField;
            //  詳細編集用GUIのPwrComp欄にプロキシを設定しておく。
            this.expandedGui.PwrCompFieldCoordinator.Proxy = this.proxy.PwrCompProxy;
            //  詳細編集用GUIのPwrComp欄に変化があったときの応答を設定しておく。
            this.expandedGui.PwrCompFieldCoordinator.ValueChanged +=
                    this.UpdateDependentOnExpandedPwrCompField;
            //  詳細編集用GUIのOutputVComp欄にプロキシを設定しておく。
            this.expandedGui.OutputVCompFieldCoordinator.Proxy = this.proxy.OutputVCompProxy;
            //  詳細編集用GUIのPolarity欄にプロキシを設定しておく。
            this.expandedGui.PolarityFieldCoordinator.Proxy = this.proxy.PolarityProxy;
            //  詳細編集用GUIのHoldTime欄にプロキシを設定しておく。
            this.expandedGui.HoldTimeFieldCoordinator.Proxy = this.proxy.HoldTimeProxy;
            //  詳細編集用GUIのHoldTime欄に変化があったときの応答を設定しておく。
            this.expandedGui.HoldTimeFieldCoordinator.ValueChanged +=
                    this.UpdateDependentOnExpandedHoldTimeField;
            //  詳細編集用GUIのStartPolarityスイッチにプロキシを設定しておく。
            this.expandedGui.StartPolarity.Proxy = this.proxy.StartPolarityProxy;
            //  詳細編集用GUIのStartPolarity欄に変化があったときの応答を設定しておく。
            this.expandedGui.StartPolarity.PolarityChanged +=
                    this.UpdateDependentOnLimitationByPolarity;
            //  詳細編集用GUIのStopPolarityスイッチにプロキシを設定しておく。
            this.expandedGui.StopPolarity.Proxy = this.proxy.StopPolarityProxy;
            //  詳細編集用GUIのStopPolarity欄に変化があったときの応答を設定しておく。
            this.expandedGui.StopPolarity.PolarityChanged +=
                    this.UpdateDependentOnLimitationByPolarity;

            //  パルス測定タイミング更新応答オブジェクトを作っておく。
            this.pulseTimingChanged = (sender, args) => {return;};
            //  ステップ数更新応答オブジェクトを作っておく。
            this.nosChanged = (sender, args) => {return;};
        }

        /// <summary>
        /// パルス測定タイミング更新応答アクセッサ
        /// </summary>
        public event EventHandler PulseTimingChanged {
            // Subscribers are combined into the private delegate field, which the handlers below
            // invoke directly. The constructor seeds that field with a no-op lambda, and that
            // lambda cannot be removed from outside. The field is therefore never null, and the
            // handlers invoke it without a null check. A raise runs the no-op first and then each
            // subscriber in the order it was added.
            add {
                // Adding the same handler twice puts it in the list twice, so it runs twice per
                // raise. The event is raised by the collapsed Stop and Compliance handlers, the
                // expanded Start, Stop, Compliance and PulseWidth handlers, and the PulseDelay
                // handler. Each of them raises it after any AssertValueChange calls it makes, so
                // listeners see proxies that have already been told to refresh.
                this.pulseTimingChanged += value;
            }
            // The Mode, PulseBase, PwrComp and HoldTime handlers never raise this event. A
            // listener that needs to react to those fields cannot rely on it and has to use
            // another path, such as Update.
            remove {
                // Removal takes off the last matching entry, and removing a handler that was never
                // added leaves the field unchanged. For example, the field goes from the no-op, to
                // no-op plus A after adding A, and back to the no-op after removing A. A later
                // raise then calls only the no-op.
                this.pulseTimingChanged -= value;
            }
        }

        /// <summary>
        /// ステップ数更新応答アクセッサ
        /// </summary>
        public event EventHandler NosChanged {
            // Same pattern as PulseTimingChanged: subscribers are combined into a private delegate
            // that the constructor seeded with a no-op lambda. The field stays non-null whatever
            // callers add or remove, and the handlers can invoke it unguarded.
            add {
                // The event is raised only by the collapsed and the expanded NoOfSteps handlers.
                // Each raises it after asserting changes on the counterpart NoOfSteps proxy and on
                // the expanded Step proxy, so a listener that reads the step count or step size
                // sees proxies already told to refresh.
                this.nosChanged += value;
            }
            // Update does not raise this event. If a mode or polarity change affects the step
            // count, listeners are not told through this event.
            remove {
                // Removing a handler that was never added is harmless. Removing one that was added
                // twice takes off only one of its two entries, so it still runs once per raise.
                this.nosChanged -= value;
            }
        }

        /// <summary>
        /// デストラクタ領域解放処理。
        /// </summary>
        /// <param name="disposing">trueの場合は自由ストア上の領域を解放する場合に用いる。</param>
        protected override void Dispose(bool disposing) {
            //  親クラスの処理を呼び出す。
            base.Dispose(disposing);
            //  自由ストア上の領域を解放する場合は、
            if (disposing) {
                //  プロキシを解放しておく。
                this.proxy.Dispose();
            }
        }
        #region INotchDataUser
        /// <summary>
        /// SMU Primaryデータを利用するNotch DataView上の項目への参照を返す。
        /// </summary>
        /// <param name="data">SMUの関係するデータ</param>
        /// <returns>SMU Primaryデータを利用するNotch DataView上の項目への参照値</returns>
        INumericTextFieldCoordinator[] INotchDataUser.QueryCorrespondents(IDescriptor data) {
            //  引数に指定されたデータの名前を取得しておく。
            string dataName = Typesafe.ThrowForNull(data).Name;
            // The variable is declared outside the using and assigned inside its expression, so
            // AutoRef wraps the same reference the block reads. C# using semantics then dispose
            // that wrapper on every return below, including the early ones. The method returns an
            // empty array when the channel IsNull, voltage-side fields when the name equals VName,
            // current-side fields when it equals IName, and an empty array otherwise. VName is
            // tested first, so it wins if both names match. For example, with VName "V1", data
            // named "V1" and mode PulsedVoltage, four coordinators come back.
            ISmuChannelSetting<ISmuPrimarySweepChannelSetting> channel;
            //  プライマリの設定を取得し、
            using (new AutoRef(channel = this.primary.Channel)) {
                //  プライマリの設定が存在しない場合は、
                if (channel.IsNull) {
                    //  領域なしの配列を返す。
                    return new INumericTextFieldCoordinator[0];
                }
                //  引数のデータ名と
                //  プライマリの強制測定側のデータ名が一致する場合は、
                if (channel.VName == dataName) {
                    //  強制モード側のデータを含んだ配列を返す。
                    return this.GetVoltageSideFields(channel.OutputMode);
                }
                //  引数のデータ名と
                //  プライマリの測定強制側のデータ名が一致する場合は、
                if (channel.IName == dataName) {
                    //  強制モード側のデータを含んだ配列を返す。
                    return this.GetCurrentSideFields(channel.OutputMode);
                }
                //  それ以外のときは、
                //  領域なしの配列を返す。
                return new INumericTextFieldCoordinator[0];
            }
        }
        #endregion

        /// <summary>
        /// IvTracePrimarySetupEditorが機能するかどうか。
        /// </summary>
        public bool Enabled {
            // The value is read straight from the proxy on every access and no copy is kept here.
            // It therefore follows the proxy's state at once, but nothing in this class raises a
            // notification when it changes.
            get {
                // A caller that caches this value should read it again after calling Update,
                // because Update refreshes the proxy that answers here.
                return this.proxy.Enabled;
            }
        }

        /// <summary>
        /// メソッドの設定データが変更されたときの更新関数。
        /// </summary>
        public void Update() {
            //  Modeが変更された場合のために、プロキシを更新しておく。
            this.proxy.Update();
            //  簡易編集用GUIと詳細編集用GUIを更新しておく。
            //  Modeが変更された場合のために、詳細編集用のパルス測定かどうかを更新する。
            this.expandedGui.Pulsed = this.proxy.IsOutputModePulsed;
            // These assignments run after proxy.Update above, so both flags are read from the
            // proxy after its refresh. Moving proxy.Update below them would read the proxy before
            // its refresh on a mode change. Both flags are also assigned before either view's
            // UpdateFields call.
            this.expandedGui.OutputVCompOperable = this.proxy.OutputVCompOperable;
            // Both views are refreshed in full, not field by field as the ValueChanged handlers
            // do. Every polarity switch in either view reaches this method through
            // UpdateDependentOnLimitationByPolarity, so flipping any one polarity refreshes all
            // fields of both views.
            this.collapsedGui.UpdateFields();
            // Update raises neither PulseTimingChanged nor NosChanged. Listeners of those events
            // therefore hear nothing when a polarity switch or an outside caller triggers this
            // path.
            this.expandedGui.UpdateFields();
        }

        /// <summary>
        /// 用語解釈を設定する。
        /// </summary>
        /// <param name="itemizer">設定する用語解釈</param>
        public void SetItemizer(IItemizer itemizer) {
            //  簡易編集GUIのModeフィールドに用語解釈を設定しておく。
            this.collapsedGui.ModeFieldCoordinator.Itemizer = itemizer;
            //  簡易編集GUIのStopフィールドに用語解釈を設定しておく。
            this.collapsedGui.StopFieldCoordinator.Itemizer = itemizer;
            //  簡易編集GUIのNumberFieldフィールドに用語解釈を設定しておく。
            this.collapsedGui.NoOfStepsFieldCoordinator.Itemizer = itemizer;
            //  簡易編集GUIのComplianceフィールドに用語解釈を設定しておく。
            this.collapsedGui.ComplianceFieldCoordinator.Itemizer = itemizer;
            
            //  詳細編集GUIのModeフィールドに用語解釈を設定しておく。
            this.expandedGui.ModeFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのStartフィールドに用語解釈を設定しておく。
            this.expandedGui.StartFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのStopフィールドに用語解釈を設定しておく。
            this.expandedGui.StopFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのNumberOfStepフィールドに用語解釈を設定しておく。
            this.expandedGui.NoOfStepsFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのStepフィールドに用語解釈を設定しておく。
            this.expandedGui.StepFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのInterlacingフィールドに用語解釈を設定しておく。
            this.expandedGui.InterlacingFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのPulseBaseフィールドに用語解釈を設定しておく。
            this.expandedGui.PulseBaseFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのPulseWidthフィールドに用語解釈を設定しておく。
            this.expandedGui.PulseWidthFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのPusleDelayフィールドに用語解釈を設定しておく。
            this.expandedGui.PulseDelayFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのComplianceフィールドに用語解釈を設定しておく。
            this.expandedGui.ComplianceFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのPwrCompフィールドに用語解釈を設定しておく。
            this.expandedGui.PwrCompFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのOutputVCompフィールドに用語解釈を設定しておく。
            this.expandedGui.OutputVCompFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのPolarityフィールドに用語解釈を設定しておく。
            this.expandedGui.PolarityFieldCoordinator.Itemizer = itemizer;
            //  詳細編集GUIのHoldTimeフィールドに用語解釈を設定しておく。
            this.expandedGui.HoldTimeFieldCoordinator.Itemizer = itemizer;
        }
        
        /// <summary>
        /// 伝言板を設定する。
        /// </summary>
        /// <param name="messenger">設定するMessenger</param>
        public void SetMessenger(IMessenger messenger) {
            //  簡易編集GUIのModeフィールドに伝言板を設定しておく。
            this.collapsedGui.ModeFieldCoordinator.Messenger = messenger;
            //  簡易編集GUIのStopフィールドに伝言板を設定しておく。
            this.collapsedGui.StopFieldCoordinator.Messenger = messenger;
            //  簡易編集GUIのNumberFieldフィールドに伝言板を設定しておく。
            this.collapsedGui.NoOfStepsFieldCoordinator.Messenger = messenger;
            //  簡易編集GUIのComplianceフィールドに伝言板を設定しておく。
            this.collapsedGui.ComplianceFieldCoordinator.Messenger = messenger;
                        
            //  詳細編集GUIのModeフィールドに伝言板を設定しておく。
            this.expandedGui.ModeFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのStartフィールドに伝言板を設定しておく。
            this.expandedGui.StartFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのStopフィールドに伝言板を設定しておく。
            this.expandedGui.StopFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのNumberOfStepフィールドに伝言板を設定しておく。
            this.expandedGui.NoOfStepsFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのStepフィールドに伝言板を設定しておく。
            this.expandedGui.StepFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのInterlacingフィールドに伝言板を設定しておく。
            this.expandedGui.InterlacingFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのPulseBaseフィールドに伝言板を設定しておく。
            this.expandedGui.PulseBaseFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのPulseWidthフィールドに伝言板を設定しておく。
            this.expandedGui.PulseWidthFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのPusleDelayフィールドに伝言板を設定しておく。
            this.expandedGui.PulseDelayFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのComplianceフィールドに伝言板を設定しておく。
            this.expandedGui.ComplianceFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのPwrCompフィールドに伝言板を設定しておく。
            this.expandedGui.PwrCompFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのOutputVCompフィールドに伝言板を設定しておく。
            this.expandedGui.OutputVCompFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのPolarityフィールドに伝言板を設定しておく。
            this.expandedGui.PolarityFieldCoordinator.Messenger = messenger;
            //  詳細編集GUIのHoldTimeフィールドに伝言板を設定しておく。
            this.expandedGui.HoldTimeFieldCoordinator.Messenger = messenger;
        }
        
        /// <summary>
        /// キーパッドを設定する。
        /// </summary>
        /// <param name="keypad">設定するキーパッド</param>
        public void SetKeypad(NumericKeyPad keypad) {
            //  簡易編集GUIのStopフィールドにキーパッドを設定しておく。
            this.collapsedGui.StopFieldCoordinator.SetKeypad(keypad);
            //  簡易編集GUIのNumberFieldフィールドにキーパッドを設定しておく。
            this.collapsedGui.NoOfStepsFieldCoordinator.SetKeypad(keypad);
            //  簡易編集GUIのComplianceフィールドにキーパッドを設定しておく。
            this.collapsedGui.ComplianceFieldCoordinator.SetKeypad(keypad);
                        
            //  詳細編集GUIのStartフィールドにキーパッドを設定しておく。
            this.expandedGui.StartFieldCoordinator.SetKeypad(keypad);
            //  詳細編集GUIのStopフィールドにキーパッドを設定しておく。
            this.expandedGui.StopFieldCoordinator.SetKeypad(keypad);
            //  詳細編集GUIのNumberOfStepフィールドにキーパッドを設定しておく。
            this.expandedGui.NoOfStepsFieldCoordinator.SetKeypad(keypad);
            //  詳細編集GUIのStepフィールドにキーパッドを設定しておく。
            this.expandedGui.StepFieldCoordinator.SetKeypad(keypad);
            //  詳細編集GUIのInterlacingフィールドにキーパッドを設定しておく。
            this.expandedGui.InterlacingFieldCoordinator.SetKeypad(keypad);
            //  詳細編集GUIのPulseBaseフィールドにキーパッドを設定しておく。
            this.expandedGui.PulseBaseFieldCoordinator.SetKeypad(keypad);
            //  詳細編集GUIのPulseWidthフィールドにキーパッドを設定しておく。
            this.expandedGui.PulseWidthFieldCoordinator.SetKeypad(keypad);
            //  詳細編集GUIのPusleDelayフィールドにキーパッドを設定しておく。
            this.expandedGui.PulseDelayFieldCoordinator.SetKeypad(keypad);
            //  詳細編集GUIのComplianceフィールドにキーパッドを設定しておく。
            this.expandedGui.ComplianceFieldCoordinator.SetKeypad(keypad);
            //  詳細編集GUIのPwrCompフィールドにキーパッドを設定しておく。
            this.expandedGui.PwrCompFieldCoordinator.SetKeypad(keypad);
            //  詳細編集GUIのOutputVCompフィールドにキーパッドを設定しておく。
            this.expandedGui.OutputVCompFieldCoordinator.SetKeypad(keypad);
            //  詳細編集GUIのHoldTimeフィールドにキーパッドを設定しておく。
            this.expandedGui.HoldTimeFieldCoordinator.SetKeypad(keypad);
        }

        /// <summary>
        /// 測定器出力モードに対応した、強制側の欄を返す。
        /// </summary>
        /// <param name="mode">測定器出力モード</param>
        /// <returns>指定した測定器出力モードで使用する欄のリスト</returns>
        private INumericTextFieldCoordinator[] GetVoltageSideFields(SmuOutputMode mode) {
            // Voltage and PulsedVoltage map to the force fields plus OutputVComp, which is four
            // coordinators. Current and PulsedCurrent map to the two Compliance fields plus
            // OutputVComp, which is three coordinators. Any other mode gives an empty array. For
            // example, mode Current with data matching VName yields the collapsed Compliance,
            // expanded Compliance and OutputVComp coordinators. Each call builds a new array, so a
            // caller can change its copy without touching this editor.
            switch (mode) {
            //  強制モード選択時は、
            case SmuOutputMode.Voltage:
            //  印加モード選択時は、
            case SmuOutputMode.PulsedVoltage:
                //  強制側の電圧と印加側の限流欄のリストを返す。。
            return this.GetForceSideAndOvcFields();
            //  測定モード選択時は、
            case SmuOutputMode.Current:
            //  測定印加モード選択時は、
            case SmuOutputMode.PulsedCurrent:
                //  測定側の限流欄のリストを返す。
                return this.GetComplianceSideAndOvcFields();
            //  それ以外の場合は、
            default:
                //  領域なしの配列を返す。
                return new INumericTextFieldCoordinator[0];
            }
        }

        /// <summary>
        /// 測定器出力モードに対応した、測定側の欄を返す。
        /// </summary>
        /// <param name="mode">測定器出力モード</param>
        /// <returns>指定した測定器出力モードで使用する欄のリスト</returns>
        private INumericTextFieldCoordinator[] GetCurrentSideFields(SmuOutputMode mode) {
            // The current-side mapping swaps the two groups relative to the voltage side. Current
            // and PulsedCurrent give the three force fields, Voltage and PulsedVoltage give the
            // two Compliance fields, and other modes give an empty array. Unlike the voltage side,
            // neither group here includes the OutputVComp coordinator. For example, mode Voltage
            // with data matching IName returns just the collapsed and expanded Compliance
            // coordinators.
            switch (mode) {
            //  測定モード選択時は、
            case SmuOutputMode.Current:
            //  測定印加モード選択時は、
            case SmuOutputMode.PulsedCurrent:
                //  強制側の電圧と印加側の限流欄のリストを返す。。
            return this.GetForceSideFields();
            //  強制モード選択時は、
            case SmuOutputMode.Voltage:
            //  印加モード選択時は、
            case SmuOutputMode.PulsedVoltage:
                //  測定側の限流欄のリストを返す。
                return this.GetComplianceSideFields();
            //  それ以外の場合は、
            default:
                //  領域なしの配列を返す。
                return new INumericTextFieldCoordinator[0];
            }
        }

        /// <summary>
        /// 強制側の欄を返す。
        /// </summary>
        /// <returns>指定した欄のリスト</returns>
        private INumericTextFieldCoordinator[] GetForceSideFields() {
            // The array holds three coordinators in fixed order: collapsed Stop, expanded Start,
            // expanded Stop. No Step, NoOfSteps or pulse coordinator is included, so the caller
            // gets only the fields that carry the forced sweep values.
            return new INumericTextFieldCoordinator[] {
                //  簡易編集用Stop欄、
                this.collapsedGui.StopFieldCoordinator,
                //  詳細編集用Start欄、
                this.expandedGui.StartFieldCoordinator,
                //  詳細編集用Stop欄
                this.expandedGui.StopFieldCoordinator
            };
        }

        /// <summary>
        /// 強制側と出力側限流の欄を返す。
        /// </summary>
        /// <returns>指定した欄のリスト</returns>
        private INumericTextFieldCoordinator[] GetForceSideAndOvcFields() {
            // The array holds the same three coordinators in the same order as GetForceSideFields,
            // with expanded OutputVComp appended as the fourth. Keeping the shared prefix
            // identical means index positions zero to two refer to the same fields in both arrays.
            return new INumericTextFieldCoordinator[] {
                //  簡易編集用Stop欄、
                this.collapsedGui.StopFieldCoordinator,
                //  詳細編集用Start欄、
                this.expandedGui.StartFieldCoordinator,
                //  詳細編集用Stop欄、
                this.expandedGui.StopFieldCoordinator,
                //  詳細編集用Output側限流欄
                this.expandedGui.OutputVCompFieldCoordinator
            };
        }

        /// <summary>
        /// 測定側の欄を返す。
        /// </summary>
        /// <returns>指定した欄のリスト</returns>
        private INumericTextFieldCoordinator[] GetComplianceSideFields() {
            // The array holds two coordinators: collapsed Compliance, then expanded Compliance.
            // The expanded PwrComp coordinator is not part of this group, even though its handler
            // also asserts changes on both Compliance proxies.
            return new INumericTextFieldCoordinator[] {
                //  簡易編集用Compliance欄、
                this.collapsedGui.ComplianceFieldCoordinator,
                //  詳細編集用Compliance欄。
                this.expandedGui.ComplianceFieldCoordinator
            };
        }

        /// <summary>
        /// 測定側と出力側限流の欄を返す。
        /// </summary>
        /// <returns>指定した欄のリスト</returns>
        private INumericTextFieldCoordinator[] GetComplianceSideAndOvcFields() {
            // The array holds the same two Compliance coordinators in the same order as
            // GetComplianceSideFields, with expanded OutputVComp appended as the third. That extra
            // entry is the only difference, and it is used only by the voltage-side lookup for
            // Current and PulsedCurrent.
            return new INumericTextFieldCoordinator[] {
                //  簡易編集用Compliance欄、
                this.collapsedGui.ComplianceFieldCoordinator,
                //  詳細編集用Compliance欄、
                this.expandedGui.ComplianceFieldCoordinator,
                //  出力側限流欄。
                this.expandedGui.OutputVCompFieldCoordinator
            };
        }
        #region GUI値変動時の依存処理


        /// <summary>
        /// 簡易編集用GUIのModeフィールドの値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnCollapsedModeField(object sender, EventArgs args) { 
            //  簡易編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Modeフィールドのプロキシを変更させておく。
            ((IDescriptorProxyManip)this.expandedGui.ModeFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Startフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StartFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StepFieldCoordinator.Proxy).AssertValueChange();
        }

        /// <summary>
        /// 簡易編集用GUIのStopフィールドの値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnCollapsedStopField(object sender, EventArgs args) { 
            //  簡易編集用Complianceフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.ComplianceFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StepFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Complianceフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.ComplianceFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用PulseBaseフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.PulseBaseFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用PulseWidthフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.PulseWidthFieldCoordinator.Proxy).AssertValueChange();
            //  パルス測定タイミング更新応答オブジェクトを呼び出す。
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 簡易編集用GUIのNumberOfStepフィールドに値が変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnCollapsedNoOfStepsField(object sender, EventArgs args) {
            //  詳細編集用NumberOfStepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.NoOfStepsFieldCoordinator.Proxy).
                    AssertValueChange();
            //  詳細編集用Stepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StepFieldCoordinator.Proxy).AssertValueChange();
            //  ステップ数更新応答オブジェクトを呼び出す。
            this.nosChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 簡易編集用GUIのComplianceフィールドの値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnCollapsedComplianceField(object sender, EventArgs args) { 
            //  簡易編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Startフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StartFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StepFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Complianceフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.ComplianceFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用PulseBaseフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.PulseBaseFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用PulseWidthフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.PulseWidthFieldCoordinator.Proxy).AssertValueChange();
            //  パルス測定タイミング更新応答オブジェクトを呼び出す。
            this.pulseTimingChanged(this, EventArgs.Empty);
        }


        /// <summary>
        /// 詳細編集用GUIのModeフィールドの値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnExpandedModeField(object sender, EventArgs args) { 
            //  簡易編集用Modeフィールドのプロキシを変更させておく。
            ((IDescriptorProxyManip)this.collapsedGui.ModeFieldCoordinator.Proxy).
                    AssertValueChange();
            //  簡易編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Startフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StartFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StepFieldCoordinator.Proxy).AssertValueChange();
        }

        /// <summary>
        /// 詳細編集用GUIのStartフィールドの値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnExpandedStartField(object sender, EventArgs args) { 
            //  簡易編集用Complianceフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.ComplianceFieldCoordinator.Proxy).
                    AssertValueChange();
            //  詳細編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StepFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Complianceフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.ComplianceFieldCoordinator.Proxy).
                    AssertValueChange();
            //  詳細編集用PulseBaseフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.PulseBaseFieldCoordinator.Proxy).
                    AssertValueChange();
            //  詳細編集用PulseWidthフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.PulseWidthFieldCoordinator.Proxy).
                    AssertValueChange();
            //  パルス測定タイミング更新応答オブジェクトを呼び出す。
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 詳細編集用GUIのStopフィールドの値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnExpandedStopField(object sender, EventArgs args) { 
            //  簡易編集用Complianceフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.ComplianceFieldCoordinator.Proxy).
                    AssertValueChange();
            //  簡易編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Startフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StartFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StepFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Complianceフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.ComplianceFieldCoordinator.Proxy).
                    AssertValueChange();
            //  詳細編集用PulseBaseフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.PulseBaseFieldCoordinator.Proxy).
                    AssertValueChange();
            //  詳細編集用PulseWidthフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.PulseWidthFieldCoordinator.Proxy).
                    AssertValueChange();
            //  パルス測定タイミング更新応答オブジェクトを呼び出す。
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 詳細編集用GUIのNumberOfSteps欄の値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnExpandedNoOfStepsField(object sender, EventArgs args) {
            //  簡易編集用NumberOfStepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.NoOfStepsFieldCoordinator.Proxy). 
                    AssertValueChange();
            //  詳細編集用Stepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StepFieldCoordinator.Proxy).AssertValueChange();
            //  ステップ数更新応答オブジェクトを呼び出す。
            this.nosChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 詳細編集用GUIのPulseBaseフィールドの値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnExpandedPulseBaseField(object sender, EventArgs args) { 
            //  簡易編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  簡易編集用Complianceフィールドのプロキシを変更させておく
            ((INumericProxyManip)this.collapsedGui.ComplianceFieldCoordinator.Proxy).
                    AssertValueChange();
            //  詳細編集用Startフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StartFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StepFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Complianceフィールドのプロキシを変更させておく
            ((INumericProxyManip)this.expandedGui.ComplianceFieldCoordinator.Proxy).
                    AssertValueChange();
        }


        /// <summary>
        /// 詳細編集用GUIのComplianceフィールドの値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnExpandedComplianceField(object sender, EventArgs args) { 
            //  簡易編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  簡易編集用Complianceフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.ComplianceFieldCoordinator.Proxy).
                    AssertValueChange();
            //  詳細編集用Startフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StartFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StepFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用PulseBaseフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.PulseBaseFieldCoordinator.Proxy).
                    AssertValueChange();
            //  詳細編集用PulseWidthフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.PulseWidthFieldCoordinator.Proxy).
                    AssertValueChange();
            //  パルス測定タイミング更新応答オブジェクトを呼び出す。
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// 詳細編集用GUIのPwrCompフィールドの値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnExpandedPwrCompField(object sender, EventArgs args) { 
            //  簡易編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  簡易編集用Complianceフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.collapsedGui.ComplianceFieldCoordinator.Proxy).
                    AssertValueChange();
            //  詳細編集用Startフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StartFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stopフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StopFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Stepフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.StepFieldCoordinator.Proxy).AssertValueChange();
            //  詳細編集用Complianceフィールドのプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.ComplianceFieldCoordinator.Proxy).
                    AssertValueChange();
        }

        /// <summary>
        /// 詳細編集用GUIのPulseWidthフィールドの値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnExpandedPulseWidthField(object sender, EventArgs args) {
            //  詳細編集用PulseDelay欄のプロキシを変更させておく。
            ((INumericProxyManip)this.expandedGui.PulseDelayFieldCoordinator.Proxy).
                    AssertValueChange();
            //  パルス測定タイミング更新応答オブジェクトを呼び出す。
            this.pulseTimingChanged(this, EventArgs.Empty);
        }

        /// <summary>
        /// パルス測定タイミングが変わったことを伝える。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void NotifyPulseTimingChange(object sender, EventArgs args) {
            //  パルス測定タイミング更新応答オブジェクトを呼び出す。
            this.pulseTimingChanged(this, EventArgs.Empty);
        }
        
        /// <summary>
        /// 詳細編集用GUIのHoldTimeフィールドの値を変えた場合の応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnExpandedHoldTimeField(object sender, EventArgs args) { }
        

        /// <summary>
        /// 測定器出力モードのPolarityが変わったときの応答。
        /// </summary>
        /// <param name="sender">送出オブジェクト</param>
        /// <param name="args">応答用の情報を渡す引数</param>
        private void UpdateDependentOnLimitationByPolarity(object sender, EventArgs args) {
            //  表示情報を更新しておく。
            this.Update();
        }
        #endregion
    }
}
