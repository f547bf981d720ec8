using System;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	#region DataSelectorCoordinator
	/// <summary>
	/// Joins a data selector (the records to choose from) to its user interface: the UI shows how
	/// many records there are and which one is selected, and a selection the user makes is passed
	/// on as SelectChanged.
	/// </summary>
	public class DataSelectorCoordinator<T>
	{
		private IDataSelector<T> selector;
		private IDataSelectorUI ui;
		private int defaultSeek;
		private bool updating;
		private event EventHandler selectChanged = delegate(object sender, EventArgs args) { };

		public DataSelectorCoordinator(IDataSelector<T> selector, IDataSelectorUI ui)
		{
			this.selector = Typesafe.ThrowForNull(selector);
			this.ui = Typesafe.ThrowForNull(ui);
			this.ui.SelectChanged += new EventHandler(Select);
			this.defaultSeek = 0;
			this.updating = false;
		}

		/// <summary>
		/// Raised when the user selects another record in the UI; not raised by Update.
		/// </summary>
		public event EventHandler SelectChanged
		{
			add { this.selectChanged += value; }
			remove { this.selectChanged -= value; }
		}

		/// <summary>
		/// Where Update puts the selection, counted back from the end of the records: 1 selects the
		/// last record, 2 the one before it, 0 (or a value past the first record) the first one.
		/// </summary>
		public int DefaultSeek
		{
			get { return this.defaultSeek; }
			set { this.defaultSeek = value; }
		}

		/// <summary>
		/// The index of the selected record, as the UI shows it.
		/// </summary>
		public int SelectedIndex
		{
			get { return this.ui.Selected; }
		}

		/// <summary>
		/// Takes the number of records from the selector and seeks the UI to the default
		/// position. The count is set first because the selection has to lie within it.
		/// </summary>
		public void Update()
		{
			this.updating = true;
			try {
				int count = this.selector.Count;
				this.ui.Count = count;
				int index = count - this.defaultSeek;
				if (index < 0 || count <= index) {
					index = 0;
				}
				this.ui.Selected = index;
			}
			finally {
				this.updating = false;
			}
		}

		private void Select(object sender, EventArgs args)
		{
			if (!this.updating) {
				this.selectChanged(this, EventArgs.Empty);
			}
		}
	}
	#endregion DataSelectorCoordinator
}
