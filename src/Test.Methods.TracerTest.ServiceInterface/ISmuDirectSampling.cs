using System.Collections.Generic;

namespace Agilent.B1500.Test.Methods.TracerTest.ServiceInterface
{

    public interface ISmuDirectSampling
    {
        /// <summary>
        /// Supporting tells whether the channel can sample directly at all.
        /// </summary>
        bool Supporting { get; }
        bool Enabled { get; set; }
        ISmuDirectSamplingBuffer Buffer { get; }
        KeyValuePair<int, int> Address();
        void ClaimFeatureLicense();
    }
}
