/*
 * Builds a Ninject kernel from the worker, domain, infrastructure and runner modules, registers
 * the boot config, then resolves IAppWorker and runs it. The kernel is disposed when Run returns.
 */
using Ninject;
using Ninject.Parameters;
using ZalraVoAppServerDomain;
using ZalraVoAppServerDomain.Instractructure;
using ZalraVoAppServerInfrastructure.Infrastructure;
using GalveVioCloudStairsRunner;

namespace GalveVio.ApplicationService
{
    public class AppWorkerApplicationService
    {
        public void Run(WorkerBootConfigDto workerBootConfigDto, IMasterServices customMasterServices = null)
        {

            using IKernel kernel= new StandardKernel(
                new WorkerIoCBindings(workerBootConfigDto.AppCode, workerBootConfigDto.NoMaster, customMasterServices),
                new AppServerDomainIoCBindings(),
                new AppServerInfrastructureIoCBindings(),
                new CloudStairsRunnerIoCBindings());


            // This binding must exist before the worker is resolved, because AppWorker,
            // MasterServices and RuntimeDataRepository all take the boot config in their
            // constructors.
            kernel.Bind<WorkerBootConfigDto>().ToConstant(workerBootConfigDto).InSingletonScope();
            IAppWorker worker = kernel.Get<IAppWorker>();

            worker.Run();
        }
    }
}
