// Stands for the app server domain's contract for the master's store of runtimes and configurations.
using System.Xml.Linq;

namespace ZalraVoAppServerDomain
{
    public interface IRawWorkerConfigsRepository
    {
        XElement GetAppRuntimeXml(string appCode, string hash);
        XElement GetAppConfigXml(string appCode, string hash);
    }
}
