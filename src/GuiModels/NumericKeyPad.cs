using System;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.DataModels;

namespace Agilent.B1500.GuiModels
{
    /// <summary>
    /// An on-screen keypad that types into the numeric field that last got focus among the
    /// fields whose coordinators were given this keypad: digits, point, sign, unit prefixes,
    /// back space, clear and Enter (which applies the text like the Enter key). Its list offers
    /// the candidates of the field's proxy; choosing one types it and applies it. The keys never
    /// take the focus away from the field.
    /// </summary>
    public class NumericKeyPad : UserControl
    {
        private static readonly string[] KeyTexts = {
            "7", "8", "9", "p", "n",
            "4", "5", "6", "u", "m",
            "1", "2", "3", "k", "M",
            "0", ".", "-", "BS", "CLR" };

        private NumericTextFieldCoordinator target;
        private ComboBox candidates;
        private KeyButton enterKey;

        public NumericKeyPad()
        {
            const int KeySize = 32;
            const int Columns = 5;
            this.SuspendLayout();
            this.candidates = new ComboBox();
            this.candidates.DropDownStyle = ComboBoxStyle.DropDownList;
            this.candidates.TabStop = false;
            this.candidates.Location = new Point(0, 0);
            this.candidates.Width = KeySize * Columns;
            this.candidates.SelectionChangeCommitted += this.CandidateChosen;
            this.Controls.Add(this.candidates);
            int top = this.candidates.Height + 2;
            for (int index = 0; index < KeyTexts.Length; index++)
            {
                KeyButton key = new KeyButton();
                key.Text = KeyTexts[index];
                key.Bounds = new Rectangle((index % Columns) * KeySize, top + (index / Columns) * KeySize, KeySize, KeySize);
                key.Click += this.KeyClicked;
                this.Controls.Add(key);
            }
            this.enterKey = new KeyButton();
            this.enterKey.Text = "Enter";
            this.enterKey.Bounds = new Rectangle(0, top + (KeyTexts.Length / Columns) * KeySize, KeySize * Columns, KeySize);
            this.enterKey.Click += this.EnterClicked;
            this.Controls.Add(this.enterKey);
            this.Size = new Size(KeySize * Columns, this.enterKey.Bottom);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The coordinator of the field the keys type into; its proxy's candidates fill the list.
        /// </summary>
        internal NumericTextFieldCoordinator Target
        {
            get { return this.target; }
            set
            {
                this.target = value;
                this.candidates.Items.Clear();
                if (value != null && value.Proxy != null)
                {
                    foreach (IQualifiedDouble candidate in value.Proxy.GetCandidates())
                    {
                        this.candidates.Items.Add(candidate.ToString());
                    }
                }
            }
        }

        private void KeyClicked(object sender, EventArgs e)
        {
            if (this.target == null) return;
            TextBoxNumericField field = this.target.Field;
            if (field.ReadOnly) return;
            string key = ((Control)sender).Text;
            if (key == "CLR")
            {
                field.Text = string.Empty;
            }
            else if (key == "BS")
            {
                if (field.SelectionLength == 0 && field.SelectionStart > 0)
                {
                    field.Select(field.SelectionStart - 1, 1);
                }
                field.SelectedText = string.Empty;
            }
            else
            {
                field.SelectedText = key;
            }
        }

        private void EnterClicked(object sender, EventArgs e)
        {
            if (this.target == null) return;
            this.target.Apply();
        }

        private void CandidateChosen(object sender, EventArgs e)
        {
            if (this.target == null || this.candidates.SelectedItem == null) return;
            if (this.target.Field.ReadOnly) return;
            this.target.Field.Text = (string)this.candidates.SelectedItem;
            this.target.Apply();
        }

        /// <summary>
        /// A button that cannot take the focus, so the field keeps it while keys are pressed.
        /// </summary>
        private class KeyButton : Button
        {
            public KeyButton()
            {
                this.SetStyle(ControlStyles.Selectable, false);
                this.TabStop = false;
            }
        }
    }
}
