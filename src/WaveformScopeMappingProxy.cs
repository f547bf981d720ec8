/*
 * Exposes a waveform mapping's translation and trace pen to UI controls. Lazily built numeric
 * proxies read and write the translation's offset and norm, and AutoScale passes straight through.
 * A pen option control is seeded from the current trace pen and writes its changes back as a new
 * pen. Each write through these proxies or the pen option raises MappingChanged.
 */
using System;
using System.Drawing;
using Agilent.B1500.DataModels;
using Agilent.B1500.GuiModels;
using Agilent.B1500.GuiModels.Composition;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public class WaveformScopeMappingProxy : ParamProxy {
    private IWaveformScopeMappingTraits mapping;
    private INumericProxy offset;
    private INumericProxy norm;
    private IPenOptionUI penOption;

    /// <summary>
    /// Starting with an empty delegate lets every raise skip a null check.
    /// </summary>
    public event EventHandler MappingChanged = delegate { };

    public WaveformScopeMappingProxy(IWaveformScopeMappingTraits mapping, IPenOptionUI penOption) : base(mapping) {
      this.mapping = Typesafe.ThrowForNull(mapping);
      this.offset = null;
      this.norm = null;
      this.penOption = Typesafe.ThrowForNull(penOption);
      // The pen read from Trace is disposed right after its colour and width are copied into the
      // control.
      using (Pen pen = this.mapping.Trace) {
        this.penOption.Color = pen.Color;
        this.penOption.Thickness = pen.Width;
      }

      this.penOption.ColorChanged += this.ApplyPen;
      this.penOption.ThicknessChanged += this.ApplyPen;
    }

    /// <summary>
    /// Unhooks both pen option handlers; base Dispose runs only when disposing is true.
    /// </summary>
    protected override void Dispose(bool disposing) {
      if (disposing) {
        this.penOption.ThicknessChanged -= this.ApplyPen;
        this.penOption.ColorChanged -= this.ApplyPen;
        base.Dispose(disposing);
      }
    }

    public INumericProxy Offset {
      get {
        // The setter stores the raw offset and raises MappingChanged. The getter asks the
        // translation for a qualified offset, and the unit label comes from the mapping's unit.
        return this.offset ?? (this.offset = new NumericProxy(
                                               delegate(IQualifiedDouble value) {
                                                 mapping.Translation.Offset = value.Value;
                                                 MappingChanged(this, EventArgs.Empty);
                                               },
                                               delegate { return mapping.Translation.QualifyOffset(); },
                                               null,
                                               null,
                                               null,
                                               delegate { return mapping.Unit.ToString(); }));
      }
    }

    public INumericProxy Norm {
      get {
        return this.norm ?? (this.norm = new NumericProxy(
                                           delegate(IQualifiedDouble value) {
                                             // The norm goes through Expand rather than plain
                                             // assignment. Afterwards the offset proxy is told its
                                             // value changed, so a bound offset field refreshes.
                                             // The check reads the offset field when the setter
                                             // runs, so it is skipped if Offset was never read.
                                             mapping.Translation.Expand(value.Value);
                                             if (offset is INumericProxyManip) {
                                               ((INumericProxyManip) offset).AssertValueChange();
                                             }
                                             MappingChanged(this, EventArgs.Empty);
                                           },
                                           delegate { return mapping.Translation.QualifyNorm(); },
                                           null,
                                           null,
                                           null,
                                           delegate { return mapping.Unit.ToString(); }));
      }
    }

    public bool AutoScale {
      get { return this.mapping.Translation.AutoScale; }
      set { this.mapping.Translation.AutoScale = value; }
    }

    /// <summary>
    /// Runs on either a colour or thickness change and builds a pen from both current values. The
    /// local pen is disposed when the block ends, after MappingChanged has been raised.
    /// </summary>
    private void ApplyPen(object sender, EventArgs args) {
      using (Pen pen = new Pen(this.penOption.Color, this.penOption.Thickness)) {
        this.mapping.Trace = pen;
        MappingChanged(this, EventArgs.Empty);
      }
    }
  }
}
