/*
 * Checks that RuntimeDataRepository reads a rooted runtime or config argument as a file path, and
 * otherwise as a hash: runtime hashes from the raw store, config hashes through the secured config
 * repository.
 */
using Xunit;
using ZalraVoAppServerDomain;

namespace GalveVio.Tests
{
    public class RuntimeDataRepositoryTests
    {
        [Fact]
        public void ReadsRootedPathsFromFilesAndHashesFromStore()
        {
            var sources = new FakeSources();

            // FakeSources acts as all three sources, so each answer's prefix shows which source
            // was asked.
            var fromFileAndStore = new RuntimeDataRepository(
                new WorkerBootConfigDto(new[] { "sample", "key", "/data/runtime.xml", "config-v1" }), sources, sources, sources);
            var fromStoreAndFile = new RuntimeDataRepository(
                new WorkerBootConfigDto(new[] { "sample", "key", "runtime-v1", "/data/config.xml" }), sources, sources, sources);

            Assert.Equal("file /data/runtime.xml", fromFileAndStore.PlainRuntimeTemplate);
            Assert.Equal("secured config-v1", fromFileAndStore.PlainConfigXml);
            Assert.Equal("<store>sample runtime-v1</store>", fromStoreAndFile.PlainRuntimeTemplate);
            Assert.Equal("file /data/config.xml", fromStoreAndFile.PlainConfigXml);
        }
    }
}
