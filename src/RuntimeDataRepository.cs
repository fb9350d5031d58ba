/*
 * Loads a worker's runtime template and config XML once, in the constructor. Each of the runtime
 * and config hash values may instead be a rooted file path, in which case that file is read as is.
 * Otherwise the template comes from the raw configs repository and the config comes through
 * ISecuredAppConfigRepository, which may decrypt it.
 */
using System.Diagnostics;
using System.IO;
using ZalraVoAppServerDomain;

namespace GalveVio
{
    public class RuntimeDataRepository : IRuntimeDataRepository
    {
        public RuntimeDataRepository(
            WorkerBootConfigDto workerBootConfigDto,
            ISecuredAppConfigRepository securedAppConfigRepository,
            IRawWorkerConfigsRepository rawWorkerConfigsRepository,
            IFile file)
        {
            var appCode = workerBootConfigDto.AppCode;

            string runtimePath = workerBootConfigDto.RuntimeHash;
            // A rooted value such as "C:\run\rt.xml" is read from disk, while a relative one such
            // as "rt.xml" is treated as a hash.
            if (Path.IsPathRooted(runtimePath))
                PlainRuntimeTemplate = file.ReadAllText(runtimePath);
            else
            {
                PlainRuntimeTemplate = rawWorkerConfigsRepository
                    .GetAppRuntimeXml(appCode, workerBootConfigDto.RuntimeHash)
                    .ToString();
            }

            string configPath = workerBootConfigDto.ConfigHash;
            if (Path.IsPathRooted(configPath))
                PlainConfigXml = file.ReadAllText(configPath);
            else
            {
                ISecuredAppConfig securedAppConfig = securedAppConfigRepository
                    .GetConfig(appCode, workerBootConfigDto.ConfigHash);

                PlainConfigXml = securedAppConfig.PlainConfig;

                // Only the length is traced, never the decrypted content, and a null config logs
                // as 0.
                Trace.TraceInformation("PlainConfigXml loaded, length = " + (PlainConfigXml?.Length ?? 0));

            }


        }

        public string PlainRuntimeTemplate { get; }
        public string PlainConfigXml { get; }
    }
}
