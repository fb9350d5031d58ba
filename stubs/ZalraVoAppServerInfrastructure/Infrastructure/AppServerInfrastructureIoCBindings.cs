// Stands for the app server infrastructure's bindings: binds the stand-ins beside it.
using Ninject.Modules;
using ZalraVoAppServerDomain;

namespace ZalraVoAppServerInfrastructure.Infrastructure
{
    public class AppServerInfrastructureIoCBindings : NinjectModule
    {
        public override void Load()
        {
            Bind<IRawWorkerConfigsRepository>().To<RawWorkerConfigsRepository>();
            Bind<IWcfWorkersFeedClientFactory>().To<WcfWorkersFeedClientFactory>();
            Bind<IRawOutputSink>().To<RawOutputSink>();
        }
    }
}
