// Stands for the app server domain's contract for starting a worker process.
namespace ZalraVoAppServerDomain
{
    public interface IAppWorkerLauncherApplicationService
    {
        void Launch(string instanceKey, string processCode, string runtimeHash, string configHash);
    }
}
