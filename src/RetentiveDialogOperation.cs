/*
 * Base for an operation driven by a dialog that can be hidden, shown again and ended, with each
 * step passed on to chained operations. SuspendOperation hides this dialog before the chain, while
 * ResumeOperation and FinishOperation handle the chain first, so this dialog reappears or ends
 * after the chained ones.
 */
namespace Agilent.B1500.Test.Operation.TracerTest
{
	using System.Collections.Generic;
	using System.Windows.Forms;

	public abstract class RetentiveDialogOperation : IRetentiveOperation
	{
		#region constructions

		protected RetentiveDialogOperation()
		{
		}

		#endregion
		#region abstractions

		protected abstract Form GetOperatingDialog();
		protected abstract void EndOperatingDialog();

		#endregion
		#region IRetentiveOperation members

		public void SuspendOperation()
		{
			Form operatingDialog = this.GetOperatingDialog();
			if ((operatingDialog != null) && operatingDialog.Visible)
			{
				operatingDialog.Visible = false;
			}

			IList<IRetentiveOperation> chains = this.ChainOperations();
			for (int i = 0; i < chains.Count; i++)
			{
				chains[i].SuspendOperation();
			}
		}

		public void ResumeOperation()
		{
			IList<IRetentiveOperation> chains = this.ChainOperations();
			for (int i = 0; i < chains.Count; i++)
			{
				chains[i].ResumeOperation();
			}

			Form operatingDialog = this.GetOperatingDialog();
			if ((operatingDialog != null) && !operatingDialog.Visible)
			{
				operatingDialog.Visible = true;
			}
		}

		public void FinishOperation()
		{
			IList<IRetentiveOperation> chains = this.ChainOperations();
			for (int i = 0; i < chains.Count; i++)
			{
				chains[i].FinishOperation();
			}

			this.EndOperatingDialog();
		}

		#endregion
		#region traits

		/// <summary>
		/// By default there are no chained operations. This is called anew on each suspend, resume
		/// and finish, so an override may return a different list each time.
		/// </summary>
		protected virtual IList<IRetentiveOperation> ChainOperations()
		{
			return new List<IRetentiveOperation>();
		}

		#endregion
	}
}
