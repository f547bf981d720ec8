// Stands in for the instrument's stop condition: an area of the graph where a sweep stops.
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    internal class StopCondition : IStopCondition<double, double>
    {
        public StopCondition()
        {
            Nullify();
        }

        public Range<double, double> StopRange { get; set; }

        public bool IsNull
        {
            get { return double.IsNaN(StopRange.Minimum.X) || double.IsNaN(StopRange.Minimum.Y) || double.IsNaN(StopRange.Maximum.X) || double.IsNaN(StopRange.Maximum.Y); }
        }

        public void Nullify()
        {
            StopRange = new Range<double, double>(new Sample<double, double>(double.NaN, double.NaN), new Sample<double, double>(double.NaN, double.NaN));
        }

        /// <summary>Whether a reading in datum coordinates lies in the area (ends in either order).</summary>
        public bool Contains(double x, double y)
        {
            Range<double, double> r = StopRange;
            return !IsNull
                && (r.Minimum.X - x) * (r.Maximum.X - x) <= 0
                && (r.Minimum.Y - y) * (r.Maximum.Y - y) <= 0;
        }
    }
}
