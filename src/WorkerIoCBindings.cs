/*
 * Ninject module with the worker's own bindings: file access, endpoint data, the launcher, the
 * worker, the repositories, the log formatter, the shutdown monitor and the master services.
 */
using System;
using GalveVio.ApplicationService;
using CommonAll.Domain;
using Ninject.Modules;
using ZalraVoAppServerDomain;
using GalveVio;
using GalveVio.Adapters;

namespace GalveVio
{
    public class WorkerIoCBindings : NinjectModule
    {
        private readonly Action _load;

        public WorkerIoCBindings(string appCode, bool isNoMaster, IMasterServices customMasterServices = null)
        {
            // The bindings sit in a lambda, so the constructor arguments are captured now and
            // applied later when Ninject calls Load.
            _load = () =>
            {
                Bind<IFile>().To<File>();
                Bind<IEndPointDataFile>().To<EndPointDataFile>();
                Bind<IAppWorkerLauncherApplicationService>().To<AppWorkerLauncherApplicationService>();
                Bind<IAppWorker>().To<AppWorker>();
                Bind<IRuntimeDataRepository>().To<RuntimeDataRepository>();
                Bind<ISecuredAppConfigRepository>().To<SecuredAppConfigRepository>();
                // A single formatter, with the "worker" prefix and the app code, is shared by
                // every consumer.
                Bind<LogsFormatter>().ToConstant(new LogsFormatter("worker", appCode));
                Bind<IShutdownMonitor>().To<ShutdownMonitor>();

                // A caller-supplied instance takes priority; otherwise NoMaster selects the
                // trace-and-console variant. Singleton scope gives AppWorker and ShutdownMonitor
                // the same instance, so only one feed client is created per kernel.
                if (customMasterServices != null)
                    Bind<IMasterServices>().ToConstant(customMasterServices);
                else
                    Bind<IMasterServices>().To(isNoMaster
                        ? typeof(NoMasterServices)
                        : typeof(MasterServices)).InSingletonScope();

            };
        }

        public override void Load()=>_load();
    }
}
