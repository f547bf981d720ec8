/*
 * Builds the tracer test's waveform sampling menus and draws the sampling aperture on a scope
 * graph. WaveformSamplingDataOptionMenu fills a menu of checkable data options and copies each
 * checked one into a numbered setup submenu after a separator. It raises events for option
 * toggles, setup picks and file saves, and WaveformSamplingMenu answers them by showing or hiding
 * a mapping-traits dialog. WaveformScopeApertureCoordinator stores aperture timing and hands it,
 * with a mapper, to WaveformScopeApertureRenderer before its layer repaints. The two trace sources
 * expose an arithmetic buffer or an adaptor's current data through one interface.
 */
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Applications;
using Agilent.B1500.GuiModels.Composition;
using Agilent.B1500.Nls;
using Agilent.B1500.DataModels;
using Agilent.B1500.InterOpModels;
using Agilent.B1500.Test.Methods.ServiceInterface;
using Agilent.B1500.Test.Bench.ServiceInterface;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Agilent.B1500.Test.Operation.TracerTest
{
    #region waveform sampling

    /// <summary>
    /// Fills two menus it is given: the option drop-down gets one checkable item per key, and the
    /// setup drop-down gets one item per checked option after setupSeparator. A save click opens
    /// saveDialog, and confirming the dialog raises Storing.
    /// </summary>
    public class WaveformSamplingDataOptionMenu
        : IWaveformSamplingDataOptionUI, IDisposable
    {
        private readonly Control control;
        private readonly ToolStripMenuItem saveMenu;
        private readonly ToolStripMenuItem optionMenu;
        private readonly ToolStripMenuItem setupMenu;
        private readonly ToolStripSeparator setupSeparator;
        private readonly SaveFileDialog saveDialog;

        /// <summary>
        /// Every argument must be non-null. saveMenu.Click binds to the EventArgs overload of
        /// Saving and FileOk to the CancelEventArgs one, each chosen by its event's delegate type.
        /// The three events start as empty delegates, so they can be raised without a null check.
        /// </summary>
        public WaveformSamplingDataOptionMenu(Control control, ToolStripMenuItem saveMenu, ToolStripMenuItem optionMenu, ToolStripMenuItem setupMenu, ToolStripSeparator setupSeparator, SaveFileDialog saveDialog)
        {
            this.control = Typesafe.ThrowForNull(control);
            this.saveMenu = Typesafe.ThrowForNull(saveMenu);
            this.saveMenu.Click += Saving;
            this.optionMenu = Typesafe.ThrowForNull(optionMenu);
            this.setupMenu = Typesafe.ThrowForNull(setupMenu);
            this.setupSeparator = Typesafe.ThrowForNull(setupSeparator);
            this.saveDialog = Typesafe.ThrowForNull(saveDialog);
            this.saveDialog.FileOk += Saving;
            keyed = delegate { };
            optionKeyed = delegate { };
            storing = delegate { };
        }

        /// <summary>
        /// Only detaches the two Saving handlers; the menus and dialog passed in are left to their
        /// owner.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                saveDialog.FileOk -= Saving;
                saveMenu.Click -= Saving;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Raised when a setup item is picked; the int is the item's 0-based position after the
        /// separator and the bool is always true.
        /// </summary>
        private event GenericEventHandler<IWaveformSamplingDataOptionUI, GenericEventArgs<KeyValuePair<int, bool>>> keyed;
        event GenericEventHandler<IWaveformSamplingDataOptionUI, GenericEventArgs<KeyValuePair<int, bool>>> IWaveformSamplingDataOptionUI.Keyed { add { keyed += value; } remove { keyed -= value; } }

        /// <summary>
        /// Carries the toggled item's Name, which is the key as given to SetKeys without its
        /// number, and the item's new checked state.
        /// </summary>
        private event GenericEventHandler<IWaveformSamplingDataOptionUI, GenericEventArgs<KeyValuePair<string, bool>>> optionKeyed;
        event GenericEventHandler<IWaveformSamplingDataOptionUI, GenericEventArgs<KeyValuePair<string, bool>>> IWaveformSamplingDataOptionUI.OptionKeyed { add { optionKeyed += value; } remove { optionKeyed -= value; } }

        private event FileOp.EventHandler storing;
        event FileOp.EventHandler IWaveformSamplingDataOptionUI.Storing { add { storing += value; } remove { storing -= value; } }

        /// <summary>
        /// Enables or disables only the option menu; the save and setup menus are unaffected.
        /// </summary>
        bool IWaveformSamplingDataOptionUI.Enabled { get { return optionMenu.Enabled; } set { optionMenu.Enabled = value; } }

        /// <summary>
        /// Can be called from any thread: off the UI thread it blocks on control.Invoke, so the
        /// menus are only rebuilt on the thread that owns control.
        /// </summary>
        void IWaveformSamplingDataOptionUI.SetKeys(IList<KeyValuePair<string, bool>> keys)
        {
            Typesafe.ThrowForNull(keys);
            if (control.InvokeRequired)
            {
                control.Invoke((MethodInvoker)(() => SetOptionKeys(keys)));
                return;
            }
            SetOptionKeys(keys);
        }

        /// <summary>
        /// Replaces all option items and numbers them from 1 in list order. For example, [("Id",
        /// true), ("Vd", false)] gives "1 Id" checked and "2 Vd" unchecked. The setup tail is then
        /// rebuilt to match.
        /// </summary>
        private void SetOptionKeys(IList<KeyValuePair<string, bool>> keys)
        {
            ToolStripItemCollection itemsOfOption = optionMenu.DropDownItems;
            ClearFrom(itemsOfOption, 0);
            for (int offset = 0; offset < keys.Count; offset++)
            {
                KeyValuePair<string, bool> key = keys[offset];
                var item = new ToolStripMenuItem(Textize(offset + 1, key.Key));
                item.Name = key.Key;
                item.Checked = key.Value;
                // The closure captures this iteration's item, so each click toggles its own entry.
                item.Click += delegate { ToggleOptionOfKeyed(item); };
                itemsOfOption.Add(item);
            }
            SyncSetupKeys();
        }

        /// <summary>
        /// Setup items are resynced before OptionKeyed is raised, so handlers already see the
        /// updated setup menu.
        /// </summary>
        private void ToggleOptionOfKeyed(ToolStripMenuItem item)
        {
            item.Checked = !item.Checked;
            SyncSetupKeys();
            optionKeyed(this, new GenericEventArgs<KeyValuePair<string, bool>>(new KeyValuePair<string, bool>(item.Name, item.Checked)));
        }

        /// <summary>
        /// Rebuilds the whole tail on every change, so setup numbering always follows the current
        /// checked order.
        /// </summary>
        private void SyncSetupKeys()
        {
            ClearSetupKeys();
            AddSetupKeys();
        }

        /// <summary>
        /// Items before the separator are never touched; if the separator is absent, nothing is
        /// removed.
        /// </summary>
        private void ClearSetupKeys()
        {
            ToolStripItemCollection setupItem = setupMenu.DropDownItems;
            int offset = setupItem.IndexOf(setupSeparator);
            if (offset < 0) { return; }
            ClearFrom(setupItem, offset + 1);
        }

        /// <summary>
        /// Appends one setup item per checked option, numbered by its rank among the checked ones.
        /// With 1 Id (checked), 2 Vd (unchecked) and 3 Ig (checked), the tail becomes "1 Id..." and
        /// "2 Ig...". The cast expects the option drop-down to hold only menu items.
        /// </summary>
        private void AddSetupKeys()
        {
            ToolStripItemCollection itemsOfOption = optionMenu.DropDownItems;
            ToolStripItemCollection setupItem = setupMenu.DropDownItems;
            for (int seek = 0, append = 0; seek < itemsOfOption.Count; seek++)
            {
                var item = (ToolStripMenuItem)itemsOfOption[seek];
                if (item.Checked)
                {
                    // item is reassigned to the new setup item before the closure captures it, so
                    // the click handler receives the setup item, not the option item.
                    item = new ToolStripMenuItem(Textize(++append, item.Name + "..."));
                    item.Click += delegate { SetupKeyed(item); };
                    setupItem.Add(item);
                }
            }
        }

        /// <summary>
        /// Derives the index from the item's position after the separator. For example, with [A, B,
        /// separator, "1 Id...", "2 Ig..."], clicking "2 Ig..." gives 4 - 2 - 1 = 1. That equals
        /// the rank among checked options only while every item after the separator came from
        /// AddSetupKeys.
        /// </summary>
        private void SetupKeyed(ToolStripMenuItem item)
        {
            ToolStripItemCollection setupItem = setupMenu.DropDownItems;
            int offset = setupItem.IndexOf(item) - setupItem.IndexOf(setupSeparator) - 1;
            keyed(this, new GenericEventArgs<KeyValuePair<int, bool>>(new KeyValuePair<int, bool>(offset, true)));
        }

        /// <summary>
        /// Only shows the dialog; Storing is raised later, when the dialog's FileOk reaches the
        /// overload below.
        /// </summary>
        private void Saving(object sender, EventArgs args) { saveDialog.ShowDialog(); }
        /// <summary>
        /// Shows a wait cursor while Storing handlers run and restores the previous cursor even if
        /// a handler throws. The dialog's current directory is kept only when Cancel is still false
        /// afterwards.
        /// </summary>
        private void Saving(object sender, System.ComponentModel.CancelEventArgs args)
        {
            Cursor cursorOld = Cursor.Current;
            Cursor.Current = Cursors.WaitCursor;
            try
            {
                storing(this, new FileOp.EventArgs(saveDialog.FileName, args));
                if (!args.Cancel) { FileOp.PreserveCurrentDirectory(saveDialog); }
            }
            finally { Cursor.Current = cursorOld; }
        }

        /// <summary>
        /// Produces the 1-based index, a space, then the label; the builder's capacity is just an
        /// initial size.
        /// </summary>
        private static string Textize(int index, string label)
        {
            return new StringBuilder(38).Append(index).Append(' ').Append(label).ToString();
        }

        /// <summary>
        /// Removes and disposes every item from index to the end by repeatedly taking the item at
        /// index; an index at or past Count removes nothing.
        /// </summary>
        private static void ClearFrom(ToolStripItemCollection items, int index)
        {
            while (items.Count > index)
            {
                ToolStripItem item = items[index];
                items.RemoveAt(index);
                item.Dispose();
            }
        }
    }

    /// <summary>
    /// Joins the data option menu, the common setup menu and a mapping-traits dialog hosted on
    /// owner, and decides when that dialog appears.
    /// </summary>
    public class WaveformSamplingMenu
        : IWaveformSamplingUI, IItemizing, IMessaging, IDisposable
    {
        private readonly AutoFormAggregation<AutoForm, WaveformScopeMappingTraitsDialog> mappingDialog;
        private readonly WaveformSamplingDataOptionMenu dataMenu;
        private readonly WaveformMonitorCommonSetupMenu samplingMenu;

        /// <summary>
        /// The dialog shows when the traits report a non-negative key and hides on a negative one.
        /// It also shows when an option becomes checked (unchecking changes nothing) and whenever a
        /// setup item is picked.
        /// </summary>
        public WaveformSamplingMenu(AutoForm owner, WaveformSamplingDataOptionMenu dataMenu, WaveformMonitorCommonSetupMenu samplingMenu)
        {
            this.mappingDialog = new AutoFormAggregation<AutoForm, WaveformScopeMappingTraitsDialog>(Typesafe.ThrowForNull(owner), new WaveformScopeMappingTraitsDialog());
            mappingDialog.Operand.DataTraits.Keyed += delegate(object sender, GenericEventArgs<int> args)
            {
                if (args.Value < 0) { HideMapping(); } else { ShowMapping(); }
            };

            this.dataMenu = Typesafe.ThrowForNull(dataMenu);
            Typesafe.Cast<IWaveformSamplingDataOptionUI>(this.dataMenu).OptionKeyed += delegate(IWaveformSamplingDataOptionUI sender, GenericEventArgs<KeyValuePair<string, bool>> args)
            {
                KeyValuePair<string, bool> arg = args.Value;
                if (arg.Value) { ShowMapping(); }
            };
            Typesafe.Cast<IWaveformSamplingDataOptionUI>(this.dataMenu).Keyed += delegate { ShowMapping(); };
            this.samplingMenu = Typesafe.ThrowForNull(samplingMenu);
        }

        /// <summary>
        /// Disposes all three parts, including the two menus passed to the constructor.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                mappingDialog.Dispose();
                samplingMenu.Dispose();
                dataMenu.Dispose();
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        IWaveformSamplingDataOptionUI IWaveformSamplingUI.DataOption
        {
            get { return dataMenu; }
        }

        IWaveformScopeMappingTraitsUI IWaveformSamplingUI.DataTraits
        {
            get { return mappingDialog.Operand.DataTraits; }
        }

        IWaveformMonitorCommonSetupUI IWaveformSamplingUI.Common
        {
            get { return samplingMenu.Common; }
        }

        /// <summary>
        /// Gives the same itemizer to the common setup UI and the mapping traits; either cast
        /// throws if that object lacks IItemizing.
        /// </summary>
        public void SetItemizer(IItemizer itemizer)
        {
            ((IItemizing)samplingMenu.Common).SetItemizer(itemizer);
            ((IItemizing)mappingDialog.Operand.DataTraits).SetItemizer(itemizer);
        }

        /// <summary>
        /// Same forwarding as SetItemizer, for the messenger and IMessaging.
        /// </summary>
        public void SetMessenger(IMessenger messenger)
        {
            ((IMessaging)samplingMenu.Common).SetMessenger(messenger);
            ((IMessaging)mappingDialog.Operand.DataTraits).SetMessenger(messenger);
        }

        /// <summary>
        /// Does nothing while the dialog is visible. Otherwise it aligns the dialog's bottom-right
        /// corner with the owner's: an owner with Right 800 and Bottom 600 and a 200x150 dialog
        /// give (600, 450).
        /// </summary>
        private void ShowMapping()
        {
            if (mappingDialog.Visible) { return; }

            mappingDialog.Hide(); // in advance in order to refresh AutoFormOwner's client size changing at closing.
            mappingDialog.Show(new Point(
                mappingDialog.Owner.Right - mappingDialog.Operand.Width,
                mappingDialog.Owner.Bottom - mappingDialog.Operand.Height
            ));
        }

        private void HideMapping()
        {
            if (!mappingDialog.Visible) { return; }
            mappingDialog.Hide();
        }
    }

    #endregion
}
namespace Agilent.B1500.Test.Operation.TracerTest
{
    #region waveform view

    /// <summary>
    /// Sight stores timing, and PreprocessRendering must run with the current mapper before the
    /// layer repaints. Each Rendering event of the scene's aperture layer then draws whatever was
    /// last prepared.
    /// </summary>
    public class WaveformScopeApertureCoordinator
        : IDisposable
    {
        private readonly GraphApertureLayer layer;
        private readonly WaveformScopeApertureRenderer renderer;
        /// <summary>
        /// Key is the actual aperture delay and Value the aperture time; both are zero until Sight
        /// is called.
        /// </summary>
        private KeyValuePair<double, double> timing;

        public WaveformScopeApertureCoordinator(GraphScene scene)
        {
            layer = (GraphApertureLayer)Typesafe.ThrowForNull(scene).GetLayer(typeof(GraphApertureLayer));
            layer.Rendering += Render;
            renderer = new WaveformScopeApertureRenderer();
            timing = default(KeyValuePair<double, double>);
        }
        
        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                layer.Rendering -= Render;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }

        /// <summary>
        /// Only stores the timing; nothing is redrawn until PreprocessRendering and a layer repaint
        /// follow.
        /// </summary>
        public void Sight(ISmuMonitorCommonSetting aperture)
        {
            timing = CreateTiming(Typesafe.ThrowForNull(aperture));
        }

        public void PreprocessRendering(WaveformScopeMapper mapper)
        {
            renderer.PreprocessRendering(mapper, timing);
        }

        private void Render(object sender, GraphLayerRenderEventArgs args)
        {
            renderer.Render(args.Graphics);
        }

        private static KeyValuePair<double, double> CreateTiming(ISmuMonitorCommonSetting aperture)
        {
            return new KeyValuePair<double, double>(aperture.ActualApertureDelay.Value, aperture.ApertureTime.Value);
        }

    }

    /// <summary>
    /// Draws the aperture marker only in the bands just outside the graph grid, leaving the grid
    /// area itself unpainted.
    /// </summary>
    public class WaveformScopeApertureRenderer
    {
        private delegate void Drawing(Graphics graphics);

        /// <summary>
        /// Pixels by which scope, and so the marker, extends past the grid's top and bottom.
        /// </summary>
        private const int margin = 7;
        private readonly Pen pen;
        private RectangleF aperture;
        private Rectangle grid, scope;
        private Drawing drawing;

        public WaveformScopeApertureRenderer()
        {
            pen = new GraphTraceIndexerStyleSetting().Pen;
            aperture = default(RectangleF);
            grid = scope = Rectangle.Empty;
            drawing = DrawLine;
        }

        /// <summary>
        /// Draws a rectangle when the mapped aperture has positive width and a line otherwise; a
        /// zero aperture time maps both edges to one x and gives a vertical tick. scope is the grid
        /// grown on each side by the grid line width horizontally and by margin vertically, rounded
        /// up.
        /// </summary>
        public void PreprocessRendering(WaveformScopeMapper mapper, KeyValuePair<double, double> timing)
        {
            aperture = CreateAperture(Typesafe.ThrowForNull(mapper), Typesafe.ThrowForNull(timing), pen);
            drawing = aperture.Width > 0 ? (Drawing)DrawRectangle : DrawLine;
            scope = grid = mapper.GridArea;
            scope.Inflate(Size.Ceiling(new SizeF(GraphicTraitsController.Singleton.GridWidth, margin)));
        }

        /// <summary>
        /// Clips to scope within the current clip bounds and then cuts out the grid, so only the
        /// margin bands receive the marker. The caller's clip is restored in every case.
        /// </summary>
        public void Render(Graphics graphics)
        {
            Region clipOld = Typesafe.ThrowForNull(graphics).Clip;
            try
            {
                graphics.Clip = new Region(Rectangle.Intersect(scope, Rectangle.Truncate(graphics.ClipBounds)));
                graphics.ExcludeClip(grid);
                try { drawing(graphics); }
                finally { graphics.ExcludeClip(Rectangle.Empty); }
            }
            finally { graphics.Clip = clipOld; }
        }

        private void DrawLine(Graphics graphics)
        {
            graphics.DrawLine(pen, aperture.Left, aperture.Top, aperture.Right, aperture.Bottom);
        }

        private void DrawRectangle(Graphics graphics)
        {
            graphics.DrawRectangle(pen, Rectangle.Ceiling(aperture));
        }

        /// <summary>
        /// Maps the delay and the delay plus time to x positions, shifts them left by half the pen
        /// width and rounds them: 120.3 with a 1-pixel pen gives 120. Top and bottom reach margin
        /// minus pen width past the grid, so a grid spanning 100 to 300 gives 94 to 306.
        /// </summary>
        private static RectangleF CreateAperture(WaveformScopeMapper mapper, KeyValuePair<double, double> timing, Pen pen)
        {
            float left = (float)Math.Round(mapper.MapDomain(timing.Key) - pen.Width / 2);
            float right = (float)Math.Round(mapper.MapDomain(timing.Key + timing.Value) - pen.Width / 2);
            float offset = margin - pen.Width;
            Rectangle area = mapper.GridArea;
            return RectangleF.FromLTRB(left, area.Top - offset, right, area.Bottom + offset);
        }
    }

    #endregion
}
namespace Agilent.B1500.Test.Operation.TracerTest
{
    #region multitrace scope view

    /// <summary>
    /// Exposes one arithmetic result buffer as a scope trace named by the operation's ID. Its
    /// option starts unchecked, and its mapping traits come from the operation's unit.
    /// </summary>
    public sealed class WaveformScopeArithmeticTraceSource
        : SingleAutoRefHolder, IWaveformScopeTraceSource
    {
        private readonly IArithmeticSamplerBuffer<double, double> buffer;
        private KeyValuePair<string, bool> option;
        private WaveformScopeMappingTraits mapping;

        public WaveformScopeArithmeticTraceSource(KeyValuePair<ArithmeticBinomialOperation, IArithmeticSamplerBuffer<double, double>> buffer) : base(buffer.Value)
        {
            this.buffer = Typesafe.ThrowForNull(buffer.Value);
            this.option = new KeyValuePair<string, bool>(Typesafe.ThrowForNull(buffer.Key.ID), false);
            this.mapping = new WaveformScopeMappingTraits(buffer.Key.Unit);
        }

        public KeyValuePair<string, bool> Option { get { return option; } }
        public IWaveformScopeMappingTraits Mapping { get { return mapping; } }

        ITrace<double, double> IWaveformScopeTraceSource.GetTrace()
        {
            return buffer.GetTrace();
        }

        IQualifiedDouble IWaveformScopeTraceSource.QualifyAt(double time)
        {
            return buffer.QualifyAt(time);
        }

        /// <summary>
        /// Ignores options with another ID, so one change can be offered to every source and only
        /// the matching source updates.
        /// </summary>
        public void ApplyOption(KeyValuePair<string, bool> option)
        {
            if (option.Key == this.option.Key) { this.option = option; }
        }
    }

    /// <summary>
    /// Exposes a direct-sampling adaptor's current channel as a scope trace. Option, mapping, trace
    /// and sampled values are read from the adaptor on each call, with nothing cached.
    /// </summary>
    public sealed class WaveformScopeCurrentTraceSource
        : IWaveformScopeTraceSource
    {
        private readonly ISmuDirectSamplingAdaptor adaptor;

        public WaveformScopeCurrentTraceSource(ISmuDirectSamplingAdaptor adaptor)
        {
            this.adaptor = Typesafe.ThrowForNull(adaptor);
        }

        KeyValuePair<string, bool> IWaveformScopeTraceSource.Option
        {
            get { return adaptor.Current; }
        }

        IWaveformScopeMappingTraits IWaveformScopeTraceSource.Mapping
        {
            get { return adaptor.CurrentMapping; }
        }

        ITrace<double, double> IWaveformScopeTraceSource.GetTrace()
        {
            return adaptor.GetCurrentTrace();
        }

        IQualifiedDouble IWaveformScopeTraceSource.QualifyAt(double time)
        {
            return adaptor.QualifyCurrentAt(time);
        }
    }

    #endregion
}
