// Stands in for the instrument's primary and secondary sweep settings.
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The channel that has the sweep's function (VAR1 or VAR2) and the sweep's common setting.
    /// </summary>
    internal class SweepSetting : ISmuPrimarySweepSetting, ISmuSecondarySweepSetting
    {
        private readonly IvTracer tracer;
        private readonly bool primary;

        public SweepSetting(IvTracer tracer, bool primary)
        {
            this.tracer = tracer;
            this.primary = primary;
        }

        public ChannelAssignment Assignment
        {
            get
            {
                string function = primary ? ChannelAssignment.Primary : ChannelAssignment.Secondary;
                return tracer.Configuration.Find(x => x.Function.Name == function);
            }
        }

        ISmuChannelSetting<ISmuPrimarySweepChannelSetting> ISmuPrimarySweepSetting.Channel
        {
            get { return new ChannelSetting<ISmuPrimarySweepChannelSetting>(Assignment, x => x.PrimaryFunction, tracer.Detached); }
        }

        ISmuPrimarySweepCommonSetting ISmuPrimarySweepSetting.Common
        {
            get { return tracer.PrimaryCommon; }
        }

        ISmuChannelSetting<ISmuSecondarySweepChannelSetting> ISmuSecondarySweepSetting.Channel
        {
            get { return new ChannelSetting<ISmuSecondarySweepChannelSetting>(Assignment, x => x.SecondaryFunction, tracer.Detached); }
        }

        ISmuSecondarySweepCommonSetting ISmuSecondarySweepSetting.Common
        {
            get { return tracer.SecondaryCommon; }
        }
    }
}
