/*
 * A user control holding an auto-scale checkbox, a per-division field, an offset field and a pen
 * option, exposed through IWaveformScopeMappingTraitsUI. The checkbox state decides whether the
 * two numeric fields are enabled. Itemizer and messenger are passed to both fields' coordinators,
 * and Key re-raises an index as the Keyed event.
 */
using System;
using System.Windows.Forms;

using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
	public partial class FocusReactiveWaveformScopeMappingTraitsUI : UserControl, IWaveformScopeMappingTraitsUI, IItemizing, IMessaging
	{
		//- Constructions
		public FocusReactiveWaveformScopeMappingTraitsUI()
		{
			InitializeComponent();
		}

		//- Public methods implementing IWaveformScopeMappingTraitsUI
		event EventHandler IWaveformScopeMappingTraitsUI.AutoScaleChanged
		{
			// Subscribers attach straight to the checkbox, so they fire on user clicks and on
			// programmatic Checked changes alike.
			add { checkBoxAutoScale.CheckedChanged += value; }
			remove { checkBoxAutoScale.CheckedChanged -= value; }
		}

		INumericTextFieldCoordinator IWaveformScopeMappingTraitsUI.Offset
		{
			// The as cast yields null when the coordinator is not an INumericTextFieldCoordinator.
			get { return offset.Field.Coordinator as INumericTextFieldCoordinator; }
		}

		INumericTextFieldCoordinator IWaveformScopeMappingTraitsUI.Norm
		{
			get { return norm.Field.Coordinator as INumericTextFieldCoordinator; }
		}

		IPenOptionUI IWaveformScopeMappingTraitsUI.WaveformPen
		{
			get { return waveformPen; }
		}

		bool IWaveformScopeMappingTraitsUI.AutoScale
		{
			get { return checkBoxAutoScale.Checked; }

			set
			{
				checkBoxAutoScale.Checked = value ;
                // Setting Checked to its current value raises no CheckedChanged, so the handler is
                // called directly to refresh the fields' enabled state anyway.
                checkBoxAutoScale_CheckedChanged(this, EventArgs.Empty);
			}
		}

		//- Public methods implementing IItemizing
        public void SetItemizer(IItemizer itemizer)
		{
            offset.Field.Coordinator.Itemizer = itemizer;
            norm.Field.Coordinator.Itemizer = itemizer;
		}

		//- Public methods implementing IMessaging
        public void SetMessenger(IMessenger messenger)
		{
            offset.Field.Coordinator.Messenger = messenger;      
            norm.Field.Coordinator.Messenger = messenger;
		}

		//- Public methods of Framework classes
		public void Key(int index)
		{
			// The empty-delegate initialiser means no null check is needed when nobody has
			// subscribed.
			keyed(this, new GenericEventArgs<int>(index));
		}

		//- Operation
		private void checkBoxAutoScale_CheckedChanged(object sender, EventArgs e)
		{
			// Checked true disables both numeric fields; false enables them again.
			norm.Enabled = !checkBoxAutoScale.Checked;
			offset.Enabled = !checkBoxAutoScale.Checked;
		}

		//- Data Members of Framework classes
		#region Keyed

		private GenericEventHandler<object,GenericEventArgs<int>> keyed = delegate{};

		public event GenericEventHandler<object,GenericEventArgs<int>> Keyed
		{
			add{keyed += value;}
			remove{keyed -= value;}
		}

		#endregion

	}
}
