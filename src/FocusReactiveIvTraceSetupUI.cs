/*
 * Composes the trace setup screen from five designer-placed panes: a title strip on top, a graph
 * pane, a channel-definition pane below the graph, and two measurement panes stacked on the right.
 * The constructor subscribes to the edit-menu requests of four panes and relays each one unchanged
 * through one shared event, so a single outside handler serves them all, while menu state flows
 * back down through SetEditMenu. Layout is done by hand: this control's Resize re-anchors every
 * pane, and the common measurement pane's own Resize keeps the individual pane filling the space
 * above it.
 */
using System;
using System.Windows.Forms;
using Agilent.B1500.Nls;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest {
    public partial class FocusReactiveIvTraceSetupUI : UserControl, IIvTraceSetupUI, ISetupUI {
        public FocusReactiveIvTraceSetupUI() {
            InitializeComponent();

            // Each of these four handlers only relays to the public EditMenuChangeRequest; the
            // graph pane is not subscribed, so nothing from it is forwarded here.
            titleSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(titleSetupUI_EditMenuChangeRequest);
            channelDefinitionSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(channelDefinitionSetupUI_EditMenuChangeRequest);
            measurementIndividualSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(measurementIndividualSetupUI_EditMenuChangeRequest);
            measurementCommonSetupUI.EditMenuChangeRequest += new EditMenuChangeRequestEventHandler(measurementCommonSetupUI_EditMenuChangeRequest);

            // The common pane's height can change while this control's size stays the same, so the
            // individual pane above it needs its own refit on that event.
            measurementCommonSetupUI.Resize += new EventHandler(measurementCommonSetupUI_Resize);
            this.Resize += new EventHandler(OnResize);
        }

        /// <summary>
        /// Backing delegate for the explicit event accessors; it is null until a handler is added,
        /// which is why every relay tests it before invoking.
        /// </summary>
        private EditMenuChangeRequestEventHandler editMenuChangeRequest;
        public event EditMenuChangeRequestEventHandler EditMenuChangeRequest {
            add {
                editMenuChangeRequest += value;
            }
            remove {
                editMenuChangeRequest -= value;
            }
        }
        public ITitleSetupUI TitleSetupUI {
            get {
                return titleSetupUI;
            }
        }

        public IGraphSetupUI GraphSetupUI {
            get {
                return graphSetupUI;
            }
        }
        public IIvTraceMeasurementIndividualSetupUI MeasurementIndividualSetupUI {
            get {
                return measurementIndividualSetupUI;
            }
        }
        public IIvTraceMeasurementCommonSetupUI MeasurementCommonSetupUI {
            get {
                return measurementCommonSetupUI;
            }
        }
        public IChannelParamCollectionEditPane ChannelParamCollectionEditPane {
            get {
                return channelDefinitionSetupUI;
            }
        }
        /// <summary>
        /// Returns this control itself, so code holding only the interfaces can still place it in a
        /// parent.
        /// </summary>
        public Control Control {
            get {
                return this;
            }
        }

        /// <summary>
        /// The same account state goes to the four panes that raise edit-menu requests; the graph
        /// pane is left out.
        /// </summary>
        public void SetEditMenu(MenuStateList.UserAccountState userState) {
            titleSetupUI.SetEditMenu(userState);
            channelDefinitionSetupUI.SetEditMenu(userState);
            measurementIndividualSetupUI.SetEditMenu(userState);
            measurementCommonSetupUI.SetEditMenu(userState);
        }
        /// <summary>
        /// Pins the right column to the right edge and the bottom row to the bottom edge. With the
        /// designer sizes at 795 x 566: individual pane Left = 795 - 126 = 669, common pane Top =
        /// 566 - 84 = 482, individual Height = 566 - 84 - 24 = 458, graph 669 wide and 566 - 84 -
        /// 24 = 458 high, channel pane Top 482 and 669 wide.
        /// </summary>
        private void OnResize(object sender, EventArgs e) {
            measurementIndividualSetupUI.Left = this.Width - measurementIndividualSetupUI.Width;
            measurementCommonSetupUI.Left = measurementIndividualSetupUI.Left;
            measurementCommonSetupUI.Top = this.Height - measurementCommonSetupUI.Height;
            measurementIndividualSetupUI.Height = this.Height - measurementCommonSetupUI.Height - measurementIndividualSetupUI.Top;
            graphSetupUI.Width = this.Width - measurementIndividualSetupUI.Width;
            graphSetupUI.Height = this.Height - channelDefinitionSetupUI.Height - titleSetupUI.Height;
            titleSetupUI.Width = this.Width;
            channelDefinitionSetupUI.Top = this.Height - channelDefinitionSetupUI.Height;
            // Copies the graph width set above, so this step must stay after that one.
            channelDefinitionSetupUI.Width = graphSetupUI.Width;
        }

        /// <summary>
        /// Both branches put the common pane on the bottom edge and give the individual pane the
        /// height left between its Top and the common pane; Pulsed only changes the order of the
        /// two assignments. Example: the common pane growing to 120 in a 566-high control gives Top
        /// 446 and an individual height of 566 - 120 - 24 = 422.
        /// </summary>
        void measurementCommonSetupUI_Resize(object sender, EventArgs e) {
            if (measurementCommonSetupUI.Pulsed) {
                measurementIndividualSetupUI.Height = this.Height - measurementCommonSetupUI.Height - measurementIndividualSetupUI.Top;
                measurementCommonSetupUI.Top = this.Height - measurementCommonSetupUI.Height;
            } else {
                measurementCommonSetupUI.Top = this.Height - measurementCommonSetupUI.Height;
                measurementIndividualSetupUI.Height = this.Height - measurementCommonSetupUI.Height - measurementIndividualSetupUI.Top;
            }
        }

        /// <summary>
        /// The four relays are identical: each passes the list and menu on to the subscribers of
        /// EditMenuChangeRequest and does nothing when there are none.
        /// </summary>
        void channelDefinitionSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (editMenuChangeRequest != null) {
                editMenuChangeRequest(list, menu);
            }
        }
        void measurementCommonSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (editMenuChangeRequest != null) {
                editMenuChangeRequest(list, menu);
            }
        }
        void titleSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (editMenuChangeRequest != null) {
                editMenuChangeRequest(list, menu);
            }
        }
        void measurementIndividualSetupUI_EditMenuChangeRequest(int[] list, IEditMenu menu) {
            if (editMenuChangeRequest != null) {
                editMenuChangeRequest(list, menu);
            }
        }
        /// <summary>
        /// Only the graph pane takes part in the fixed-layout switch.
        /// </summary>
        public void FixedLayout(bool fixedFlag) {
            graphSetupUI.FixedLayout(fixedFlag);
        }
    }
}
