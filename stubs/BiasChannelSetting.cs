// Stands in for the instrument's setting of a channel held at a constant output (bias).
using Agilent.B1500.DataModels;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The held output and its compliance; a common (ground) channel holds 0 V.
    /// </summary>
    internal class BiasChannelSetting : ISmuBiasChannelSetting, IPolarityFilter
    {
        private readonly ChannelAssignment channel;
        private IQualifiedDouble source, compliance;
        private LimitationByPolarity limitation;

        public BiasChannelSetting(ChannelAssignment channel)
        {
            this.channel = channel;
            Reset();
        }

        public void Reset()
        {
            source = channel.Forced(0);
            compliance = channel.Limit(channel.ForcesCurrent ? 10 : 0.1);
        }

        public IQualifiedDouble Source
        {
            get { return channel.Grounded ? channel.Forced(0) : source; }
            set { source = Polar(Quantities.Of(value, source.Value)); }
        }

        public IQualifiedDouble[] Sources
        {
            get { return channel.Grounded ? Quantities.List(Quantities.VoltageResolution, 0) : channel.ForcedCandidates; }
        }

        public IQualifiedDouble Compliance
        {
            get { return compliance; }
            set { compliance = channel.Limit(Quantities.Of(value, compliance.Value)); }
        }

        public IQualifiedDouble[] Compliances
        {
            get { return channel.LimitCandidates; }
        }

        public IQualifiedDouble OutputVoltageComparison
        {
            get { return Quantities.Make(double.NaN, 0, 0, 0); }
            set { }
        }

        public IQualifiedDouble[] OutputVoltageComparisons
        {
            get { return new IQualifiedDouble[0]; }
        }

        public LimitationByPolarity LimitationByPolarity
        {
            get { return limitation; }
            set
            {
                limitation = value;
                source = Polar(source.Value);
            }
        }

        private IQualifiedDouble Polar(double value)
        {
            if (limitation == LimitationByPolarity.Positive && value < 0 || limitation == LimitationByPolarity.Negative && value > 0)
            {
                value = 0;
            }
            return channel.Forced(value);
        }
    }
}
