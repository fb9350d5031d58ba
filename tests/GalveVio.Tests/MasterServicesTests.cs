/*
 * Checks that MasterServices passes long raw output to the feed client in order, in parts of at
 * most 8192 characters, and that a client which throws does not fail the caller.
 */
using System.Linq;
using Xunit;
using ZalraVoAppServerDomain;

namespace GalveVio.Tests
{
    public class MasterServicesTests
    {
        private static readonly WorkerBootConfigDto BootConfig =
            new WorkerBootConfigDto(new[] { "sample", "key", "runtime", "config" });

        [Theory]
        [InlineData(8192, new[] { 8192 })]
        [InlineData(20000, new[] { 8192, 8192, 3616 })]
        public void WritesLongTextInPartsOf8192(int length, int[] partLengths)
        {
            var client = new RecordingFeedClient();
            var text = string.Concat(Enumerable.Range(0, length).Select(i => (char)('a' + i % 26)));

            new MasterServices(client, BootConfig).WriteRawOutput(text);

            Assert.Equal(partLengths, client.Texts.Select(part => part.Length));
            Assert.Equal(text, string.Concat(client.Texts));
        }

        [Fact]
        public void SwallowsFailingClient()
        {
            // There is no assert; the test passes only if the client's exception does not escape
            // WriteRawOutput.
            new MasterServices(new RecordingFeedClient(throws: true), BootConfig).WriteRawOutput("entry");
        }
    }
}
