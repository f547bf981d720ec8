// Stands in for the instrument's direct sampling of a channel (the waveform monitor's source), a licensed feature.
using System.Collections.Generic;
using Agilent.B1500.Nls;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace TracerHost
{
    /// <summary>
    /// The channel's sampling switch and buffer; without a channel it is the tracer's common
    /// sampling, whose address is the sweep point the buffers were armed at.
    /// </summary>
    internal class DirectSampling : ISmuDirectSampling
    {
        private readonly IvTracer tracer;

        public DirectSampling(IvTracer tracer)
        {
            this.tracer = tracer;
            SamplingBuffer = new DirectSamplingBuffer();
        }

        public DirectSamplingBuffer SamplingBuffer { get; private set; }

        public bool Supporting
        {
            get { return true; }
        }

        public bool Enabled { get; set; }

        public ISmuDirectSamplingBuffer Buffer
        {
            get { return SamplingBuffer; }
        }

        /// <summary>(secondary step, primary point) of the last sampling, (-1, -1) before any.</summary>
        public KeyValuePair<int, int> Address()
        {
            return tracer.SamplingAddress;
        }

        /// <summary>The feature is not licensed on this instrument, whatever is set.</summary>
        public void ClaimFeatureLicense()
        {
            throw new NlsException("The direct sampling feature is not licensed on this instrument, so the waveform monitor cannot be used.");
        }
    }
}
