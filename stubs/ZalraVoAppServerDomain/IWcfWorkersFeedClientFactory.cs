// Stands for the app server domain's factory of clients of the master's workers feed.
namespace ZalraVoAppServerDomain
{
    public interface IWcfWorkersFeedClientFactory
    {
        IWcfWorkersFeedClient New();
    }
}
