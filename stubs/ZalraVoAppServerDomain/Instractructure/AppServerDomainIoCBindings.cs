// Stands for the app server domain's bindings; the domain has nothing of its own to bind here.
using Ninject.Modules;

namespace ZalraVoAppServerDomain.Instractructure
{
    public class AppServerDomainIoCBindings : NinjectModule
    {
        public override void Load()
        {
        }
    }
}
