/*
 * A WinForms control lists reference traces as time stamp and title rows and turns toolbar clicks
 * into events for whoever subscribes through IReferenceTraceUI. Each row's Tag holds a (shown,
 * inverted) pair of flags. That pair sets the checked state of the exposure and inversion buttons
 * and the row's font. Selecting a row enables the per-trace buttons and raises Keyed with its
 * index, and losing the selection disables them and raises Unkeyed. Load and save open file
 * dialogs whose FileOk handlers raise Loading or Storing with the chosen path and the dialog's
 * cancel arguments.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;
using GenericFileOp = Agilent.B1500.GuiModels.Applications.FileOp;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public partial class ReferenceTraceUI: UserControl, IReferenceTraceUI
	{
		/// <summary>
		/// Each event starts with an empty delegate, so it can be raised without a null check even
		/// when nobody has subscribed.
		/// </summary>
		private event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<int>> keyed = delegate { };
		private event EventHandler unkeyed = delegate { };
		private event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<int>> erasingKeyed = delegate { };
		private event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<KeyValuePair<int, bool>>> exposingKeyed = delegate { };
		private event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<KeyValuePair<int, bool>>> invertingKeyed = delegate { };
		private event GenericFileOp.EventHandler loading = delegate { };
		private event GenericFileOp.EventHandler storing = delegate { };

		/// <summary>
		/// Underline marks a shown trace and italic an inverted one; Qualify combines both when
		/// both flags are set.
		/// </summary>
		private const FontStyle exposureFontStyle = FontStyle.Underline;
		private const FontStyle inversionFontStyle = FontStyle.Italic;

		public ReferenceTraceUI()
		{
			this.InitializeComponent();
			// The buttons pick their images by key from this list, which is why the image sync
			// handlers only set ImageKey.
			this.operationArea.ImageList = this.operationImages;
		}

		/// <summary>
		/// The explicit interface events forward to the private fields, so subscribers reach the
		/// same handlers the control raises.
		/// </summary>
		event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<int>> IReferenceTraceUI.Keyed { add { this.keyed += value; } remove { this.keyed -= value; } }
		event EventHandler IReferenceTraceUI.Unkeyed { add { this.unkeyed += value; } remove { this.unkeyed -= value; } }
		event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<int>> IReferenceTraceUI.ErasingKeyed { add { this.erasingKeyed += value; } remove { this.erasingKeyed -= value; } }
		event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<KeyValuePair<int, bool>>> IReferenceTraceUI.ExposingKeyed { add { this.exposingKeyed += value; } remove { this.exposingKeyed -= value; } }
		event GenericEventHandler<IReferenceTraceUI, GenericEventArgs<KeyValuePair<int, bool>>> IReferenceTraceUI.InvertingKeyed { add { this.invertingKeyed += value; } remove { this.invertingKeyed -= value; } }
		event GenericFileOp.EventHandler IReferenceTraceUI.Loading { add { this.loading += value; } remove { this.loading -= value; } }
		event GenericFileOp.EventHandler IReferenceTraceUI.Storing { add { this.storing += value; } remove { this.storing -= value; } }

		/// <summary>
		/// When called off the UI thread, the read runs through Invoke and comes back through the
		/// captured ret; -1 means no row is selected.
		/// </summary>
		int IReferenceTraceUI.KeyedIndex { get { if(this.InvokeRequired) { var ret = -1; this.Invoke(new MethodInvoker(() => ret = this.GetKeyedIndex())); return ret; } else { return this.GetKeyedIndex(); } } }
		void IReferenceTraceUI.SetKeys(System.Collections.Generic.IList<System.Collections.Generic.KeyValuePair<System.Collections.Generic.KeyValuePair<System.DateTime, System.String>, System.Collections.Generic.KeyValuePair<Boolean, Boolean>>> keys)
		{
			Typesafe.ThrowForNull(keys);
			// The null check runs before any thread switch, so a null list throws on the caller's
			// own thread.
			if(this.InvokeRequired) { MethodInvoker dlgt = null; if(dlgt == null) { dlgt = new MethodInvoker(() => this.UpdateKeyList(keys)); } this.Invoke(dlgt); } else { this.UpdateKeyList(keys); }
		}

		private void UpdateKeyList(IList<KeyValuePair<KeyValuePair<DateTime, string>, KeyValuePair<bool, bool>>> keys)
		{
			// Rows are rebuilt in the order of keys, so a row's index equals its position in keys,
			// and that index is what the events report.
			this.keyList.Items.Clear();
			for(var i = 0; i < keys.Count; i++)
			{
				var item = keys[i];
				var qualifier = item.Value;
				this.keyList.Items.Add(ReferenceTraceUI.Qualify(new ListViewItem(new[] { item.Key.Key.ToString(), item.Key.Value }), qualifier));
			}
			// The rebuilt list has no selection, so the per-trace buttons start out disabled.
			this.SwitchAddressingOperation(false);
		}

		private int GetKeyedIndex()
		{
			var indices = this.keyList.SelectedIndices;
			// MultiSelect is off, so at most one index exists.
			return indices.Count > 0 ? indices[0] : -1;
		}

		/// <summary>
		/// It returns its argument, so the caller can switch the buttons and branch on the same
		/// test in one expression.
		/// </summary>
		private bool SwitchAddressingOperation(bool value)
		{
			this.exposureButton.Enabled = value;
			this.inversionButton.Enabled = value;
			this.eraseButton.Enabled = value;
			this.saveButton.Enabled = value;
			return value;
		}

		private void SyncOperability(object sender, EventArgs args)
		{
			var index = this.GetKeyedIndex();
			if(this.SwitchAddressingOperation(index >= 0))
			{
				// The cast relies on every row being added through Qualify. Setting Checked fires
				// CheckedChanged, which refreshes the button images.
				var item = (KeyValuePair<bool, bool>) this.keyList.Items[index].Tag;
				this.exposureButton.Checked = item.Key;
				this.inversionButton.Checked = item.Value;

				this.keyed(this, new GenericEventArgs<int>(index));
			}
			else
			{
				this.unkeyed(this, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Click does not toggle the button by itself, so the current CheckState is read and
		/// flipped by hand. For example, a row tagged (false, true) with the button unchecked
		/// becomes (true, true), gets underline plus italic, and ExposingKeyed reports (index,
		/// true).
		/// </summary>
		private void ToggleExposureOfKeyed(object sender, EventArgs args)
		{
			var index = GetKeyedIndex();
			if(index < 0) { return; }
			var keyedItem = this.keyList.Items[index];
			var now = (KeyValuePair<bool, bool>) keyedItem.Tag;
			switch(this.exposureButton.CheckState)
			{
				case CheckState.Checked:
					this.exposureButton.Checked = false;
					Qualify(keyedItem, new KeyValuePair<bool, bool>(false, now.Value));
					this.exposingKeyed(this, new GenericEventArgs<KeyValuePair<int, bool>>(new KeyValuePair<int, bool>(GetKeyedIndex(), false)));
					break;
				case CheckState.Unchecked:
					this.exposureButton.Checked = true;
					Qualify(keyedItem, new KeyValuePair<bool, bool>(true, now.Value));
					this.exposingKeyed(this, new GenericEventArgs<KeyValuePair<int, bool>>(new KeyValuePair<int, bool>(GetKeyedIndex(), true)));
					break;
			}
		}

		/// <summary>
		/// It mirrors the exposure toggle but changes only the second flag, keeping the shown flag
		/// from the current tag.
		/// </summary>
		private void ToggleInversionOfKeyed(object sender, EventArgs args)
		{
			var index = GetKeyedIndex();
			if(index < 0) { return; }
			var keyedItem = this.keyList.Items[index];
			var now = (KeyValuePair<bool, bool>) keyedItem.Tag;
			switch(this.inversionButton.CheckState)
			{
				case CheckState.Checked:
					this.inversionButton.Checked = false;
					Qualify(keyedItem, new KeyValuePair<bool, bool>(now.Key, false));
					this.invertingKeyed(this, new GenericEventArgs<KeyValuePair<int, bool>>(new KeyValuePair<int, bool>(GetKeyedIndex(), false)));
					break;
				case CheckState.Unchecked:
					this.inversionButton.Checked = true;
					Qualify(keyedItem, new KeyValuePair<bool, bool>(now.Key, true));
					this.invertingKeyed(this, new GenericEventArgs<KeyValuePair<int, bool>>(new KeyValuePair<int, bool>(GetKeyedIndex(), true)));
					break;
			}
		}

		private void EraseKeyed(object sender, EventArgs args)
		{
			// Only the event is raised; the list itself is left unchanged here.
			this.erasingKeyed(this, new GenericEventArgs<int>(GetKeyedIndex()));
		}

		/// <summary>
		/// The click overload only shows the dialog; the CancelEventArgs overload below is the
		/// dialog's FileOk handler.
		/// </summary>
		private void Loading(object sender, EventArgs args)
		{
			this.openFileDialog.ShowDialog();
		}

		/// <summary>
		/// If a subscriber sets args.Cancel, the dialog stays open and the directory is not kept.
		/// The finally block restores the cursor even when a handler throws.
		/// </summary>
		private void Loading(object sender, System.ComponentModel.CancelEventArgs args)
		{
			var cursorCache = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				this.loading(this, new GenericFileOp.EventArgs(this.openFileDialog.FileName, args));
				if(!args.Cancel) { GenericFileOp.PreserveCurrentDirectory(this.openFileDialog); }
			}
			finally { Cursor.Current = cursorCache; }
		}

		private void Saving(object sender, EventArgs args)
		{
			this.saveFileDialog.ShowDialog();
		}

		/// <summary>
		/// It works like the loading handler but uses the save dialog and raises Storing.
		/// </summary>
		private void Saving(object sender, System.ComponentModel.CancelEventArgs args)
		{
			var cursorCache = Cursor.Current;
			Cursor.Current = Cursors.WaitCursor;
			try
			{
				this.storing(this, new GenericFileOp.EventArgs(this.saveFileDialog.FileName, args));
				if(!args.Cancel) { GenericFileOp.PreserveCurrentDirectory(this.saveFileDialog); }
			}
			finally { Cursor.Current = cursorCache; }
		}

		/// <summary>
		/// It runs on CheckedChanged, so any change to Checked, in code or by a toggle, updates the
		/// image.
		/// </summary>
		private void SyncExposureButtonImage(object sender, EventArgs args)
		{
			this.exposureButton.ImageKey = this.exposureButton.Checked ? exposedImageKey : hiddenImageKey;
		}
		// Image Constants
		private const string exposedImageKey = "ReferenceTraceOn";
		private const string hiddenImageKey = "ReferenceTraceOff";

		private void SyncInversionButtonImage(object sender, EventArgs args)
		{
			this.inversionButton.ImageKey = this.inversionButton.Checked ? invertedImageKey : normalImageKey;
		}
		// Image Constants
		private const string invertedImageKey = "InvertedTrace";
		private const string normalImageKey = "NormalTrace";

		/// <summary>
		/// It stores the pair and derives the font from it: (true, false) gives underline, (false,
		/// true) gives italic, and (false, false) gives regular. It returns the item so it can be
		/// passed straight to Items.Add.
		/// </summary>
		private static ListViewItem Qualify(ListViewItem item, KeyValuePair<bool, bool> tag)
		{
			item.Tag = tag;
			item.Font = new Font(item.Font, (tag.Key ? (tag.Value ? exposureFontStyle | inversionFontStyle : exposureFontStyle) : (tag.Value ? inversionFontStyle : FontStyle.Regular)));
			return item;
		}

	}
}
