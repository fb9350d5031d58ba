/*
 * Checks that WorkerBootConfigDto takes app code, instance key, runtime hash and config hash from
 * the first four arguments, and sets NoMaster only when a fifth argument equals nomaster.
 */
using Xunit;
using ZalraVoAppServerDomain;

namespace GalveVio.Tests
{
    public class WorkerBootConfigDtoTests
    {
        [Theory]
        [InlineData(new[] { "sample", "key", "runtime-v1", "config-v1" }, false)]
        [InlineData(new[] { "sample", "key", "runtime-v1", "config-v1", "nomaster" }, true)]
        public void ReadsArgumentsInLauncherOrder(string[] args, bool noMaster)
        {
            var dto = new WorkerBootConfigDto(args);

            Assert.Equal(new[] { "sample", "key", "runtime-v1", "config-v1" },
                new[] { dto.AppCode, dto.InstanceKey, dto.RuntimeHash, dto.ConfigHash });
            Assert.Equal(noMaster, dto.NoMaster);
        }
    }
}
