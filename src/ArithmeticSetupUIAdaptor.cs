using System;
using System.Diagnostics;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using Microsoft.Win32;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	/// <summary>
	/// 演算設定GUI表現を扱います。
	/// </summary>
	public class ArithmeticSetupUIAdaptor : IArithmeticSetupUI
	{
		// コンテナ
		private ToolStrip container;
		// コンテナを収めるパネル
		private ToolStripPanel panel;
		// ラベル名設定
		private ToolStripTextBox id;
		// 単位設定
		private ToolStripTextBox unit;
		// 左辺値設定
		private ToolStripTextBox lhs;
		private ToolStripButton arithmetic;
		// 右辺値設定
		private ToolStripTextBox rhs;
		// 演算表現
		private ArithmeticBinomialOperation operation;
		// 演算表現変更イベント
		public event GenericEventHandler<IArithmeticSetupUI, GenericEventArgs<ArithmeticBinomialOperation>> Changed = (sender, args) => { };

		// WOW64 ファイルシステムリダイレクト無効化
		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		private static extern bool Wow64DisableWow64FsRedirection(ref IntPtr ptr);

		// WOW64 ファイルシステムリダイレクト回復
		[DllImport("kernel32.dll", SetLastError = true)]
		[return: MarshalAs(UnmanagedType.Bool)]
		public static extern bool Wow64RevertWow64FsRedirection(IntPtr ptr);

		/// <summary>
		/// GUI状態情報全てを取得、または指定して、演算設定GUI表現を初期化します。
		/// </summary>
		public ArithmeticSetupUIAdaptor(ToolStrip container, ToolStripTextBox id, ToolStripTextBox unit, ToolStripTextBox lhs, ToolStripButton arithmetic, ToolStripTextBox rhs)
		{
			this.container = Typesafe.ThrowForNull(container);
			// Out of the panel while hidden (see Assign), the strip is disposed with the panel.
			this.panel = (ToolStripPanel)container.Parent;
			this.panel.Disposed += (sender, args) => { this.container.Dispose(); };
			// The strip's position resets to the origin every time its visibility changes.
			this.container.VisibleChanged += (sender, args) => { this.container.Location = new System.Drawing.Point(); };
			this.id = Typesafe.ThrowForNull(id);
			this.unit = Typesafe.ThrowForNull(unit);
			this.lhs = Typesafe.ThrowForNull(lhs);
			this.arithmetic = Typesafe.ThrowForNull(arithmetic);
			this.rhs = Typesafe.ThrowForNull(rhs);
			ToolStripTextBox[] fields = { this.id, this.unit, this.lhs, this.rhs };
			foreach (ToolStripTextBox field in fields) {
				// Mono sizes an auto-sized tool-strip text box, and always the strip around it, to the
				// box's text, an empty box to no width; so each box keeps its designer width.
				field.AutoSize = false;
				field.TextBox.MinimumSize = new System.Drawing.Size(field.Width, 0);
				// Mono's tool strip passes no Tab of its boxes on to the form, so Tab moves to the row's next box here.
				field.KeyDown += (sender, args) => { if (args.KeyCode == Keys.Tab) { fields[(Array.IndexOf(fields, field) + (args.Shift ? 3 : 1)) % 4].Focus(); } };
			}
			this.operation = new ArithmeticBinomialOperation(string.Empty);

			//		イベント初期化
			this.Changed = (sender, args) => { };
			// Text fields commit to the operation only on Validated, which means when focus leaves
			// the field, not on each keystroke.
			AttachOnScreenKeyboard(this.id).Validated += (sender, args) => { this.operation.ID = this.id.Text; this.NotifyChange(); };
			AttachOnScreenKeyboard(this.unit).Validated += (sender, args) => { this.operation.Unit = PhysicalUnit.Parse(this.unit.Text); this.NotifyChange(); };
			AttachOnScreenKeyboard(this.lhs).Validated += (sender, args) => { this.operation.Lhs = this.lhs.Text; this.NotifyChange(); };
			// Each click moves the operator to the next symbol. The new button text is then parsed
			// back, so the button text and the operation stay in step.
			this.arithmetic.Click += (sender, args) => { this.operation.Arithmetic = ParseAsArithmetics(SwitchArithmeticOperator(this.arithmetic)); this.NotifyChange(); };
			AttachOnScreenKeyboard(this.rhs).Validated += (sender, args) => { this.operation.Rhs = this.rhs.Text; this.NotifyChange(); };
		}

		/// <summary>
		/// 表示・非表示状態を取得、または設定します。
		/// </summary>
		public bool Visible
		{
			get { return this.container.Visible; }
			set { this.container.Visible = value; }
		}

		/// <summary>
		/// 演算式状態情報に基づき、GUI表現を更新します。
		/// </summary>
		/// <param name="operation">演算式状態情報</param>
		public void Assign(ArithmeticBinomialOperation operation)
		{
			// The UI keeps the passed operation as its own state, so later edits change this same
			// object.
			this.operation = Typesafe.ThrowForNull(operation);
			this.id.Text = this.operation.ID;
			this.unit.Text = this.operation.Unit.ToString();
			this.lhs.Text = this.operation.Lhs;
			this.arithmetic.Text = Symbolize(this.operation.Arithmetic);
			this.rhs.Text = this.operation.Rhs;
			// Mono's tool-strip panel puts its strips in rows once, hidden ones too, and leaves a strip
			// where the location reset moves it; so a hidden strip leaves the panel, and a shown one
			// shows in it and then joins it anew at the end of its rows.
			if (this.operation.Enabled) { this.panel.Join(this.container); }
			// Visibility follows Enabled, which is why GetOperabilities can read operability back
			// from Visible.
			this.container.Visible = this.operation.Enabled;
			this.panel.Controls.Remove(this.container);
			if (this.operation.Enabled) { this.panel.Join(this.container); } else { this.panel.PerformLayout(); }
		}

		/// <summary>
		/// 演算式状態情報の変更通知します。
		/// </summary>
		private void NotifyChange()
		{
			this.Changed(this, new GenericEventArgs<ArithmeticBinomialOperation>(this.operation));
		}

		/// <summary>
		/// 演算表現を指定して、演算シンボルを返却します。
		/// </summary>
		/// <param name="arithmetic">演算表現</param>
		/// <returns>演算シンボル</returns>
		private static string Symbolize(ArithmeticBinomialOperation.Arithmetics arithmetic)
		{
			switch (arithmetic) {
				case ArithmeticBinomialOperation.Arithmetics.Add: return "+";
				case ArithmeticBinomialOperation.Arithmetics.Subtract: return "-";
				case ArithmeticBinomialOperation.Arithmetics.Multiply: return "*";
				case ArithmeticBinomialOperation.Arithmetics.Divide: return "/";
				// Symbolize and ParseAsArithmetics are inverse maps over the four operators; any
				// other value throws.
				default: throw new ArgumentException(arithmetic.ToString());
			}
		}

		/// <summary>
		/// 演算シンボルを指定して、演算表現を返却します。
		/// </summary>
		/// <param name="symbol">演算シンボル</param>
		/// <returns>演算表現</returns>
		private static ArithmeticBinomialOperation.Arithmetics ParseAsArithmetics(string symbol)
		{
			switch (symbol) {
				case "+": return ArithmeticBinomialOperation.Arithmetics.Add;
				case "-": return ArithmeticBinomialOperation.Arithmetics.Subtract;
				case "*": return ArithmeticBinomialOperation.Arithmetics.Multiply;
				case "/": return ArithmeticBinomialOperation.Arithmetics.Divide;
				default: throw new ArgumentException(symbol);
			}
		}

		/// <summary>
		/// 演算シンボル設定に処置を施して、演算シンボルを再設定します。
		/// </summary>
		/// <param name="arithmetic">演算シンボル設定</param>
		/// <returns>演算シンボル</returns>
		private static string SwitchArithmeticOperator(ToolStripButton arithmetic)
		{
			switch (arithmetic.Text) {
				case "+": arithmetic.Text = "-"; break;
				case "-": arithmetic.Text = "*"; break;
				case "*": arithmetic.Text = "/"; break;
				case "/": arithmetic.Text = "+"; break;
				// Unknown button text, including empty, resets to "+", so the result can always be
				// parsed.
				default: arithmetic.Text = "+"; break;
			}
			return arithmetic.Text;
		}

		/// <summary>
		/// 表現対象にダブルクリック時のオンスクリーンキーボード起動ハンドラを追加します。
		/// </summary>
		/// <param name="field">表現対象</param>
		/// <returns>表現対象</returns>
		private static ToolStripTextBox AttachOnScreenKeyboard(ToolStripTextBox field)
		{
			field.DoubleClick += (sender, args) => {
				StartOnScreenKeyboard(field);
			};
			return field;
		}

		/// <summary>
		/// 表現対象とオンスクリーンキーボードの疑似的な同期処理を行います。
		/// </summary>
		/// <param name="field">表現対象</param>
		private static void StartOnScreenKeyboard(ToolStripTextBox field)
		{
			// ptr receives the saved redirection state from the disable call, and the revert call
			// gives it back.
			IntPtr ptr = new IntPtr();
			bool hookRes = false;
			try {
				// 32bit アプリケーションがシステムファイルを参照できるように Hook をかける。
				string programFileDir64 = (string)Registry.GetValue(@"HKEY_LOCAL_MACHINE\SOFTWARE\Wow6432Node\Microsoft\Windows\CurrentVersion", "ProgramW6432Dir", "");
				// Redirection is turned off only when the 64-bit Program Files value is present
				// and non-empty. On 32-bit Windows the lookup returns null or the empty default,
				// so this step is skipped.
				if (programFileDir64 != null && programFileDir64.Length > 0) hookRes = Wow64DisableWow64FsRedirection(ref ptr);
				// osk が起動中の場合は一旦終了する。
				// (osk 起動中に起動すると screen OSK が不正な起動位置から始まるため)
				Process[] objProcesses = Process.GetProcessesByName("osk");
				for (int i = 0; i < objProcesses.Length; i++) {
					// CloseMainWindow only asks the window to close and does not wait, so the old
					// keyboard may still be running when the new one starts.
					objProcesses[i].CloseMainWindow();
				}
				Process.Start("osk.exe");
				// Focus goes back to the field, so the keyboard's keystrokes land in it.
				field.Focus();
			} catch (Exception e) {
				// Errors are shown to the user instead of thrown, so a failure here never escapes
				// the double-click handler.
				MessageBox.Show(e.ToString(), "on-screen keyboard error");
			} finally {
				// Redirection is restored only when this call disabled it, and it is restored even
				// if launching failed.
				if (hookRes) Wow64RevertWow64FsRedirection(ptr);
			}
		}
	}
}
