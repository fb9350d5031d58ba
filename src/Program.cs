/*
 * Entry point of the worker process. It builds the boot config from the command-line arguments and
 * runs the worker through AppWorkerApplicationService, tracing before and after.
 */
using System.Diagnostics;
using CommonAll;
using GalveVio.ApplicationService;
using GalveVioCloudStairsRunner;
using Ninject;
using Ninject.Parameters;
using ZalraVoAppServerDomain;
using ZalraVoAppServerInfrastructure;
using ZalraVoAppServerDomain.Instractructure;
using ZalraVoAppServerInfrastructure.Infrastructure;

namespace GalveVio
{
    public class Program
    {
        /// <summary>
        /// If set before Main runs, this replaces the master services binding. Otherwise it stays
        /// null and the boot config's NoMaster flag chooses between NoMasterServices and
        /// MasterServices.
        /// </summary>
        public static IMasterServices CustomMasterServices;

        public static void Main(string[] args)
        {
            var appWorkerApplicationService = new AppWorkerApplicationService();

            var bootConfigDto = new WorkerBootConfigDto(args);

            Trace.WriteLine(bootConfigDto.AppCode);

            Trace.WriteLine("worker.Run");
            appWorkerApplicationService.Run(bootConfigDto, CustomMasterServices);
            Trace.WriteLine("ended");
        }



    }


}
