using System.Collections.Generic;
using Agilent.B1500.Test.Methods.TracerTest.ServiceInterface;

namespace Agilent.B1500.Test.Bench.ServiceInterface
{

    /// <summary>
    /// The host side of a tracer test setup: the setup itself, the configurations it offers and
    /// the stored graphic traits.
    /// </summary>
    public interface ITracerTestSetupFixture
    {
        IIvTracerTestSetup Setup { get; }
        IEnumerable<KeyValuePair<string, IList<string>>> QueryConfigurationMaps();
        void ApplyConfiguration(KeyValuePair<string, string> configuration);
        void StoreGraphicTraits(byte[] traits);
        byte[] RecallGraphicTraits();
    }
}
