/*
 * Checks that SecuredAppConfig decrypts the sample's secured configuration with the endpoint
 * certificate and passes a configuration without a key through unchanged.
 */
using System.IO;
using System.Xml.Linq;
using GalveVio.Domain;
using Xunit;

namespace GalveVio.Tests
{
    public class SecuredAppConfigTests
    {
        [Fact]
        public void DecryptsWithEndpointCertificate()
        {
            var secured = XElement.Load(Path.Combine(Sample.Directory, "store", "sample", "config-v1.xml"));

            var config = new SecuredAppConfig(secured, Sample.Certificate);

            // The secured file in the store must decrypt to exactly this text.
            Assert.Equal("<Config><Target>sample</Target><Mode>secured</Mode></Config>", config.PlainConfig);
        }

        [Fact]
        public void PassesConfigurationWithoutKeyAsItIs()
        {
            var plain = XElement.Parse("<Config><Mode>plain</Mode></Config>");

            var config = new SecuredAppConfig(plain, Sample.Certificate);

            // The expected value is XElement.ToString, so formatting must match, not only content.
            Assert.Equal(plain.ToString(), config.PlainConfig);
        }
    }
}
