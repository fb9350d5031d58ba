/*
 * Runs one worker's task under the master's shutdown token and relays its output back to the
 * master. Run reads the runtime template and config XML from the repository and hands them, with
 * the token, to the remote task runner. Each line the runner reports is wrapped as an XML log
 * entry and sent through IMasterServices. While Run is active, unhandled exceptions anywhere in
 * the AppDomain are reported the same way. Cancellation ends Run with a trace only; any other
 * exception is traced and also sent to the master.
 */
using System;
using System.Diagnostics;
using System.Threading;
using System.Threading.Tasks;
using ZalraVoAppServerDomain;

namespace GalveVio
{
    public class AppWorker : IAppWorker
    {
        private readonly IRemoteTaskRunner _taskRunner;
        private readonly IShutdownMonitor _shutdownMonitor;
        private readonly IRuntimeDataRepository _runtimeDataRepository;
        private readonly WorkerBootConfigDto _workerBootConfigDto;
        private readonly CommonAll.Domain.LogsFormatter _logsFormatter;
        private readonly IMasterServices _masterServices;

        public AppWorker(
            IShutdownMonitor shutdownMonitor,
            WorkerBootConfigDto workerBootConfigDto,
            IRemoteTaskRunner taskRunner,
            IRuntimeDataRepository runtimeDataRepository,
            CommonAll.Domain.LogsFormatter logsFormatter,
            IMasterServices masterServices)
        {
            _logsFormatter = logsFormatter;
            _workerBootConfigDto = workerBootConfigDto;
            _shutdownMonitor = shutdownMonitor;
            _taskRunner = taskRunner;
            _runtimeDataRepository = runtimeDataRepository;
            _masterServices = masterServices;
        }

        public void Run()
        {
            try
            {
                string appCode = _workerBootConfigDto.AppCode;

                Trace.TraceInformation($"Started: {appCode}");

                // Subscribed for this Run only; the finally block unsubscribes it.
                AppDomain.CurrentDomain.UnhandledException += CurrentDomain_UnhandledException;

                // With the bindings in WorkerIoCBindings, RuntimeDataRepository has already loaded
                // both XML strings in its constructor, so these reads are plain property gets.
                string runtimeTemplateXml = _runtimeDataRepository.PlainRuntimeTemplate;

                using (var cancellationTokenLocal = new ThreadLocal<CancellationToken>())
                {
                    // The same shutdown token is stored under the name "_shutdownToken" in the
                    // thread's named data slot and in the AppDomain data, so code without a
                    // constructor reference can look it up by that name.
                    Thread.SetData(Thread.GetNamedDataSlot("_shutdownToken"), _shutdownMonitor.ShutdownToken);
                    AppDomain.CurrentDomain.SetData("_shutdownToken", _shutdownMonitor.ShutdownToken);

                    Trace.TraceInformation("_taskRunner.RunTaskSync");
                    
                    // The callback runs once for each text the runner reports: the raw text goes
                    // to the trace, then its XML-wrapped form goes to the master.
                    _taskRunner.RunTaskSync(_shutdownMonitor.ShutdownToken, runtimeTemplateXml,
                        _runtimeDataRepository.PlainConfigXml, text =>
                    {
                        Trace.TraceInformation(text);

                        string formattedText = _logsFormatter.ToXml(text, _ => { });

                        _masterServices.WriteRawOutput(formattedText);

                    });

                }


            }
            catch (TaskCanceledException ex)
            {
                // Cancellation is logged as information only and is not forwarded to the master.
                Trace.TraceInformation(ex.ToString());
            }
            catch (Exception exception)
            {
                // Other failures go both to the local trace and, as an XML entry, to the master.
                Trace.TraceError(exception.ToString());
                _masterServices.WriteRawOutput(_logsFormatter.ToXml(exception.ToString(), _ => { }));
            }
            finally
            {
                // Detaching here, whichever way Run exits, keeps the handler, which holds this
                // worker's master services, from firing after Run returns.
                AppDomain.CurrentDomain.UnhandledException -= CurrentDomain_UnhandledException;
            }

        }

        private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
            try
            {
                // Formatting and sending must not throw out of the unhandled exception handler; a
                // failure is only traced.
                _masterServices.WriteRawOutput(_logsFormatter.ToXml(e.ExceptionObject.ToString(), _ => { }));
            }
            catch (Exception exception)
            {
                // Both the original event and the failure from reporting it are traced, so neither
                // is lost.
                Trace.TraceError(e.ToString());
                Trace.TraceError(exception.ToString());
            }
        }
    }
}
