// Stand-in for the master's workers feed: hands out the console client below.
using ZalraVoAppServerDomain;

namespace ZalraVoAppServerInfrastructure
{
    public class WcfWorkersFeedClientFactory : IWcfWorkersFeedClientFactory
    {
        public IWcfWorkersFeedClient New() => new WcfWorkersFeedClient();
    }
}
