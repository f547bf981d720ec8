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
            set { source = channel.Forced(Quantities.Of(value, source.Value), limitation); }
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
                source = channel.Forced(source.Value, limitation);
            }
        }
    }
}
