using System;
using System.Windows.Forms;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// Drives a TextBoxNumericField: shows the proxy's value (or script) with its unit, applies
    /// the typed text on Enter, and on leaving as the field's ApplyBehavior says, steps the
    /// value on wheel turns, and reports refused input to the messenger while the field goes back
    /// to the proxy's value. ValueChanged is raised only after the proxy took a new value.
    /// </summary>
    internal class NumericTextFieldCoordinator : INumericTextFieldCoordinator
    {
        private TextBoxNumericField field;
        private INumericProxy proxy;
        private IItemizer itemizer;
        private IMessenger messenger;
        private INumericTextFieldInterceptor interceptor;
        private MouseWheelStepStorage mouseWheelStepStorage;
        private NumericKeyPad keypad;
        private DefaultNumericValueStepper defaultStepper = new DefaultNumericValueStepper();
        private string shownText = string.Empty;
        private string lastText = string.Empty;

        public NumericTextFieldCoordinator(TextBoxNumericField field)
        {
            this.field = field;
            field.TextChanged += this.FieldTextChanged;
            field.KeyDown += this.FieldKeyDown;
            field.Leave += this.FieldLeave;
            field.Enter += this.FieldEnter;
            field.MouseWheel += this.FieldMouseWheel;
        }

        public event EventHandler ValueChanged;

        public INumericProxy Proxy
        {
            get { return this.proxy; }
            set
            {
                if (this.proxy != null) this.proxy.ValueChangeAsserted -= this.ProxyValueChangeAsserted;
                this.proxy = value;
                if (this.proxy != null)
                {
                    this.proxy.ValueChangeAsserted += this.ProxyValueChangeAsserted;
                    this.Show();
                }
            }
        }

        public IItemizer Itemizer
        {
            get { return this.itemizer; }
            set { this.itemizer = value; }
        }

        public IMessenger Messenger
        {
            get { return this.messenger; }
            set { this.messenger = value; }
        }

        public INumericTextFieldInterceptor Interceptor
        {
            get { return this.interceptor; }
            set { this.interceptor = value; }
        }

        public MouseWheelStepStorage MouseWheelStepStorage
        {
            get { return this.mouseWheelStepStorage; }
            set { this.mouseWheelStepStorage = value; }
        }

        internal TextBoxNumericField Field
        {
            get { return this.field; }
        }

        public void SetKeypad(NumericKeyPad keypad)
        {
            this.keypad = keypad;
        }

        public void ValidateField()
        {
            this.Apply();
        }

        /// <summary>
        /// The text typed into the field (number with optional prefix and unit) is handed to the
        /// proxy; a text that is not a number goes to the proxy as a script. Nothing happens when
        /// the text is still the one shown last.
        /// </summary>
        internal void Apply()
        {
            if (this.proxy == null || this.field.ReadOnly || this.field.Text == this.shownText) return;
            string text = this.field.Text;
            bool applied = false;
            try
            {
                double number;
                if (TryParse(text, out number))
                {
                    IQualifiedDouble current = this.proxy.GetValue();
                    IQualifiedDouble next = current != null ? current.Clone<IQualifiedDouble>() : new QualifiedDouble(number);
                    next.Value = number;
                    this.proxy.SetValue(next);
                }
                else
                {
                    this.proxy.SetScript(text.Trim());
                }
                applied = true;
            }
            catch (Exception e)
            {
                this.Notify(e);
            }
            this.Show();
            if (applied) this.OnValueChanged();
        }

        private void Show()
        {
            string text;
            try
            {
                string script = this.proxy.GetScript();
                IQualifiedDouble value = script == null ? this.proxy.GetValue() : null;
                text = script != null ? script : value != null ? UnitPrefixConverter.ConvertToEngineeringString(value) + this.proxy.Unit : string.Empty;
            }
            catch (Exception e)
            {
                this.Notify(e);
                text = string.Empty;
            }
            this.shownText = text;
            this.field.Text = text;
        }

        private static bool TryParse(string text, out double number)
        {
            try
            {
                number = UnitPrefixConverter.ConvertFromString(text);
                return true;
            }
            catch (FormatException)
            {
                number = double.NaN;
                return false;
            }
        }

        private string StripUnit(string text)
        {
            string trimmed = text.Trim();
            string unit = this.proxy != null ? this.proxy.Unit : string.Empty;
            if (unit.Length > 0 && trimmed.EndsWith(unit, StringComparison.Ordinal))
            {
                trimmed = trimmed.Substring(0, trimmed.Length - unit.Length).TrimEnd();
            }
            return trimmed;
        }

        private void Notify(Exception e)
        {
            if (this.messenger != null) this.messenger.Notify(e);
        }

        private void OnValueChanged()
        {
            if (this.ValueChanged != null) this.ValueChanged(this, EventArgs.Empty);
        }

        private void ProxyValueChangeAsserted(object sender, EventArgs e)
        {
            this.Show();
        }

        /// <summary>
        /// Every change of the text that reads as a number, typed or shown, goes to the
        /// interceptor.
        /// </summary>
        private void FieldTextChanged(object sender, EventArgs e)
        {
            string text = this.field.Text;
            if (this.interceptor != null)
            {
                string valueText = this.StripUnit(text);
                double number;
                if (TryParse(valueText, out number))
                {
                    this.interceptor.Intercept(this.lastText, text, this.field.Focused, valueText, number, this.field);
                }
            }
            this.lastText = text;
        }

        private void FieldKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter) return;
            e.Handled = true;
            e.SuppressKeyPress = true;
            this.Apply();
        }

        private void FieldLeave(object sender, EventArgs e)
        {
            if (this.field.ApplyBehavior == TextFieldApplyBehavior.OnApplyButtonPressed)
            {
                if (this.proxy != null) this.Show();
                return;
            }
            this.Apply();
        }

        private void FieldEnter(object sender, EventArgs e)
        {
            if (this.keypad == null) return;
            this.keypad.Target = this;
            if (this.field.ToggledNumericKeyPadButton) this.keypad.Visible = true;
        }

        /// <summary>
        /// A wheel turn away from the user increments, toward the user decrements; with the
        /// Control key held the coarse full-scale stepping is used. The proxy's stepper is used
        /// when it has one, else the default stepping.
        /// </summary>
        private void FieldMouseWheel(object sender, MouseEventArgs e)
        {
            if (this.proxy == null || this.field.ReadOnly || e.Delta == 0) return;
            int notches = e.Delta / SystemInformation.MouseWheelScrollDelta;
            if (notches == 0) notches = Math.Sign(e.Delta);
            uint step = (uint)(this.mouseWheelStepStorage != null ? this.mouseWheelStepStorage.Store(notches) : Math.Abs(notches));
            INumericValueStepper stepper = this.proxy.Stepper ?? this.defaultStepper;
            bool applied = false;
            try
            {
                IQualifiedDouble value = this.proxy.GetValue();
                IQualifiedDouble next;
                if ((Control.ModifierKeys & Keys.Control) != 0)
                {
                    next = notches > 0 ? stepper.FullScaleStepper.Increment(value, step) : stepper.FullScaleStepper.Decrement(value, step);
                }
                else
                {
                    bool rounded;
                    next = notches > 0 ? stepper.Stepper.Increment(value, step, out rounded) : stepper.Stepper.Decrement(value, step, out rounded);
                }
                this.proxy.SetValue(next);
                applied = true;
            }
            catch (Exception ex)
            {
                this.Notify(ex);
            }
            this.Show();
            if (applied) this.OnValueChanged();
        }
    }
}
