// Stands for the app server domain's task runner contract.
using System;
using System.Threading;

namespace ZalraVoAppServerDomain
{
    public interface IRemoteTaskRunner
    {
        void RunTaskSync(CancellationToken token, string runtimeTemplateXml, string configXml, Action<string> log);
    }
}
