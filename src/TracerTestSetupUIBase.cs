/*
 * Hosts one setup control at a time and docks it to fill the panel. SetUI adds the given control,
 * and the ControlAdded handler then disposes every other child, so only the newest remains.
 * Passing null disposes all children. FixedLayout and SetAccountMenu are forwarded only when the
 * held UI is an IIvTraceSetupUI.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Agilent.B1500.GuiModels;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    public partial class TracerTestSetupUIBase : UserControl, ITracerTestSetupUIBase
    {
        private ISetupUI gui;

        public TracerTestSetupUIBase()
        {
            InitializeComponent();
            // Subscribed here and detached again in Dispose.
            this.ControlAdded += new ControlEventHandler(TraceTestSetupUIBase_ControlAdded);
        }

        public void SetUI(ISetupUI gui)
        {
            this.gui = gui;
            // With null no control is added, so ControlAdded does not fire and the children are
            // discarded directly.
            if (gui == null)
            {
                //garbages
                DiscardOthers(Controls, null);
            }
            else
            {
                Control g = gui.Control;
                g.Dock = DockStyle.Fill;
                this.Controls.Add(g);
           }

        }

        private void TraceTestSetupUIBase_ControlAdded(object sender, ControlEventArgs args)
        {
            // More than one child means an older UI is still present, e.g. with A shown, adding B
            // removes and disposes A.
            if (Controls.Count > 1)
            {
                //garbages
                DiscardOthers(Controls, args.Control);
            }
        }

        private static void DiscardOthers(Control.ControlCollection controls, Control singleton)
        {
            // Removal is deferred to a second loop so the collection is not changed while it is
            // being enumerated.
            List<Control> cs = new List<Control>();
            foreach (Control a in controls)
            {
                if (a != singleton)
                {
                    cs.Add(a);
                }
            }
            foreach (Control a in cs)
            {
                controls.Remove(a);
                // Replaced controls are disposed as well as removed, so a UI control cannot be
                // shown again once another has taken its place.
                a.Dispose();
            }
        }

        public void FixedLayout(bool fixedFlag)
        {
            IIvTraceSetupUI gui = this.gui as IIvTraceSetupUI;
            if (gui != null)
            {
                gui.FixedLayout(fixedFlag);
            }
        }

        public void SetAccountMenu(MenuStateList.UserAccountState userState)
        {
            IIvTraceSetupUI gui = this.gui as IIvTraceSetupUI;
            if (gui != null)
            {
                gui.SetEditMenu(userState);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                this.ControlAdded -= new ControlEventHandler(TraceTestSetupUIBase_ControlAdded);
                components.Dispose();
            }

            base.Dispose(disposing);
        }
    }
}
