// Replacement for the master's store of runtimes and configurations: loads
// store/<appCode>/<hash>.xml under the working directory, for both kinds.
using System.IO;
using System.Xml.Linq;
using ZalraVoAppServerDomain;

namespace ZalraVoAppServerInfrastructure
{
    public class RawWorkerConfigsRepository : IRawWorkerConfigsRepository
    {
        public XElement GetAppRuntimeXml(string appCode, string hash) => Load(appCode, hash);

        public XElement GetAppConfigXml(string appCode, string hash) => Load(appCode, hash);

        private static XElement Load(string appCode, string hash) =>
            XElement.Load(Path.Combine("store", appCode, hash + ".xml"));
    }
}
