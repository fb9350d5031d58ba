// Stands for the task runner's bindings: binds the runner stand-in.
using Ninject.Modules;
using ZalraVoAppServerDomain;

namespace GalveVioCloudStairsRunner
{
    public class CloudStairsRunnerIoCBindings : NinjectModule
    {
        public override void Load()
        {
            Bind<IRemoteTaskRunner>().To<RemoteTaskRunner>();
        }
    }
}
