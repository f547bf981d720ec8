/*
 * Fits a least-squares line to measured samples. Compile keeps samples whose two values exist, are
 * not NaN and lie inside a raw-value scope. It normalizes each kept value through its axis mapper
 * and sums them. The private Deduce turns those sums into a pivot at the mean point and a
 * direction vector whose ratio is the fitted slope. The public Deduce rejects a null array and
 * wraps both results in a Line.
 */
using System;
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Operation.TracerTest {
  public class RegressionLineDeducer {
    private static readonly Sample<double, double> nan = new Sample<double, double>(double.NaN, double.NaN);
    private static readonly Sample<double, double> zero = new Sample<double, double>(0, 0);
    private readonly Sample<IAxisScaleMapper, IAxisScaleMapper> mapping;
    private readonly Range<double, double> scope;

    /// <summary>
    /// Throws ArgumentException when either axis mapper is null; the scope is stored without
    /// checks.
    /// </summary>
    public RegressionLineDeducer(Sample<IAxisScaleMapper, IAxisScaleMapper> mapping, Range<double, double> scope) {
      if ((mapping.X == null) || (mapping.Y == null)) {
        throw new ArgumentException();
      }
      this.mapping = mapping;
      this.scope = scope;
    }

    public Line Deduce(Sample<IQualifiedDouble, IQualifiedDouble>[] samples) {
      Sample<double, double> p;
      Sample<double, double> d;
      Deduce(Typesafe.ThrowForNull(samples), out p, out d);
      return new Line(new PointD(p.X, p.Y), d.X, d.Y);
    }

    /// <summary>
    /// Both outputs start as NaN. With fewer than two usable samples, pivot becomes the raw scope
    /// minimum and delta stays NaN. Otherwise delta is (nΣx²−(Σx)², nΣxy−ΣxΣy), so delta.Y/delta.X
    /// is the least-squares slope. Example: normalized points (0,0), (1,2) and (2,4) give n=3, sums
    /// (3,6) and products (5,10). That makes delta (6,12), a slope of 2, and a pivot of (1,2).
    /// </summary>
    private void Deduce(Sample<IQualifiedDouble, IQualifiedDouble>[] samples, out Sample<double, double> pivot, out Sample<double, double> delta) {
      pivot = nan;
      delta = nan;
      Sample<double, double> sum;
      Sample<double, double> product;
      int n = Compile(samples, out sum, out product);
      if (n < 2) {
        pivot = this.scope.Minimum;
        return;
      }
      delta = new Sample<double, double>(n * product.X - sum.X * sum.X, n * product.Y - sum.X * sum.Y);
      pivot = new Sample<double, double>(sum.X / n, sum.Y / n);
    }

    /// <summary>
    /// product.X accumulates Σx² and product.Y accumulates Σxy. The scope test uses raw values, but
    /// the sums use normalized ones.
    /// </summary>
    private int Compile(Sample<IQualifiedDouble, IQualifiedDouble>[] samples, out Sample<double, double> sum, out Sample<double, double> product) {
      sum = zero;
      product = zero;
      int n = 0;
      for (int i = 0; i < samples.Length; ++i) {
        Sample<IQualifiedDouble, IQualifiedDouble> sample = samples[i];
        if (!IsNull(sample)) {
          double x = sample.X.Value;
          double y = sample.Y.Value;
          if (IsApplicable(new Sample<double, double>(x, y), this.scope)) {
            x = this.mapping.X.Normalize(x);
            y = this.mapping.Y.Normalize(y);
            ++n;
            sum.X += x;
            sum.Y += y;
            product.X += x * x;
            product.Y += x * y;
          }
        }
      }
      return n;
    }

    private static bool IsNull(Sample<IQualifiedDouble, IQualifiedDouble> sample) {
      return (sample.X == null) || (sample.Y == null) || double.IsNaN(sample.X.Value) || double.IsNaN(sample.Y.Value);
    }

    /// <summary>
    /// An inclusive range test that works whichever order minimum and maximum come in. The product
    /// of the distances to both ends is positive only outside the range. With an X scope of 0..10,
    /// x=5 gives −25 (inside) and x=12 gives 24 (outside).
    /// </summary>
    private static bool IsApplicable(Sample<double, double> sample, Range<double, double> scope) {
      if ((scope.Minimum.X - sample.X) * (scope.Maximum.X - sample.X) > 0) {
        return false;
      }
      return (scope.Minimum.Y - sample.Y) * (scope.Maximum.Y - sample.Y) <= 0;
    }
  }
}
