/*
 * Hosts the VAR1, VAR2 and CONST setup folders of an IV trace measurement, each holding a
 * collapsed and an expanded setup control built in InitializeComponent, and exposes those six
 * controls through IIvTraceMeasurementIndividualSetupUI. The constructor subscribes to each
 * child's EditMenuChangeRequest, and the handlers re-raise it unchanged from this control, so one
 * listener hears requests from all six. SetEditMenu goes the other way, pushing a user account
 * state down to every child, but only once a listener is attached. The three enable flags map onto
 * each folder's Stable property, inverted.
 */
using System.Windows.Forms;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Bench;
using Agilent.B1500.Test.Methods;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public partial class FocusReactiveIvTraceMeasurementIndividualSetupUI : UserControl, IIvTraceMeasurementIndividualSetupUI
	{
		public FocusReactiveIvTraceMeasurementIndividualSetupUI()
		{
			InitializeComponent();

			// These subscriptions must come after InitializeComponent, because the child controls
			// are created there; without them, child requests never reach this control's
			// listeners.
			ivTraceCollapsedPrimarySetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivTraceCollapsedPrimarySetupUI_EditMenuChangeRequest);
			ivTraceExpandedPrimarySetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(ivTraceExpandedPrimarySetupUI_EditMenuChangeRequest);
			collapsedSecondarySetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(collapsedSecondarySetupUI_EditMenuChangeRequest);
			expandedSecondarySetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(expandedSecondarySetupUI_EditMenuChangeRequest);
			collapsedBiasSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(collapsedBiasSetupUI_EditMenuChangeRequest);
			expandedBiasSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(expandedBiasSetupUI_EditMenuChangeRequest);

			// Paints through an offscreen buffer, which reduces flicker when folders expand,
			// collapse or scroll.
			DoubleBuffered = true;
		}

        #region IIvTraceMeasurementIndividualSetupUI メンバ

        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest;

        public IIvTraceCollapsedPrimarySetupUI IvTraceCollapsedPrimarySetupUI
        {
            get { return ivTraceCollapsedPrimarySetupUI; }
        }

        public IIvTraceExpandedPrimarySetupUI IvTraceExpandedPrimarySetupUI
        {
            get { return ivTraceExpandedPrimarySetupUI; }
        }

        public ICollapsedSecondarySetupUI CollapsedSecondarySetupUI
        {
            get { return collapsedSecondarySetupUI; }
        }

        public IExpandedSecondarySetupUI ExpandedSecondarySetupUI
        {
            get { return expandedSecondarySetupUI; }
        }

        public ICollapsedBiasSetupUI CollapsedBiasSetupUI
        {
            get { return collapsedBiasSetupUI; }
        }

        public IExpandedBiasSetupUI ExpandedBiasSetupUI
        {
            get { return expandedBiasSetupUI; }
        }

        /// <summary>
        /// Enabled is the inverse of Stable: setting true stores Stable = false, and reading
        /// returns true while Stable is false. SecondaryEnabled and BiasEnabled follow the same
        /// mapping for their folders.
        /// </summary>
        public bool PrimaryEnabled
        {
            get { return !var1Folder.Stable; }
            set { var1Folder.Stable = !value; }
        }

        public bool SecondaryEnabled
        {
            get { return !var2Folder.Stable; }
            set { var2Folder.Stable = !value; }
        }

        public bool BiasEnabled
        {
            get { return !constFolder.Stable; }
            set { constFolder.Stable = !value; }
        }

		/// <summary>
		/// Forwards the state to all six children. If nothing has subscribed to
		/// EditMenuChangeRequest yet, the call does nothing at all, so a listener has to be
		/// attached first for it to have any effect.
		/// </summary>
		public void SetEditMenu(MenuStateList.UserAccountState userState)
		{
			if (EditMenuChangeRequest != null)
			{
				ivTraceCollapsedPrimarySetupUI.SetEditMenu(userState);
				ivTraceExpandedPrimarySetupUI.SetEditMenu(userState);
				collapsedSecondarySetupUI.SetEditMenu(userState);
				expandedSecondarySetupUI.SetEditMenu(userState);
				collapsedBiasSetupUI.SetEditMenu(userState);
				expandedBiasSetupUI.SetEditMenu(userState);
			}
		}

		/// <summary>
		/// This explicit implementation suspends only folderPane's layout. A caller holding the
		/// concrete type still gets the inherited UserControl.SuspendLayout instead.
		/// </summary>
		void IIvTraceMeasurementIndividualSetupUI.SuspendLayout()
		{
			folderPane.SuspendLayout();
		}

		void IIvTraceMeasurementIndividualSetupUI.ResumeLayout()
		{
			folderPane.ResumeLayout();
		}

        #endregion

		/// <summary>
		/// Re-raises the child's request with the same list and menu. The null check skips raising
		/// when there are no subscribers, and the five handlers below do the same for the other
		/// children.
		/// </summary>
		private void ivTraceCollapsedPrimarySetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (EditMenuChangeRequest != null)
			{
				EditMenuChangeRequest(list, menu);
			}
		}

		private void ivTraceExpandedPrimarySetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (EditMenuChangeRequest != null)
			{
				EditMenuChangeRequest(list, menu);
			}
		}

		private void collapsedSecondarySetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (EditMenuChangeRequest != null)
			{
				EditMenuChangeRequest(list, menu);
			}
		}

		private void expandedSecondarySetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (EditMenuChangeRequest != null)
			{
				EditMenuChangeRequest(list, menu);
			}
		}

		private void collapsedBiasSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (EditMenuChangeRequest != null)
			{
				EditMenuChangeRequest(list, menu);
			}
		}

		private void expandedBiasSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu)
		{
			if (EditMenuChangeRequest != null)
			{
				EditMenuChangeRequest(list, menu);
			}
		}

	}
}
