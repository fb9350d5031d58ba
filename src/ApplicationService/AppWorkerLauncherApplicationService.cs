/*
 * Starts a separate worker process from the assembly that holds this class. The process code,
 * instance key and the runtime and config hashes go on the command line. The new process ID is
 * then reported through the raw output sink. Launch does not wait for the worker to end.
 */
using System;
using System.Diagnostics;
using System.Reflection;
using ZalraVoAppServerInfrastructure;

namespace GalveVio.ApplicationService
{
    public class AppWorkerLauncherApplicationService : ZalraVoAppServerDomain.IAppWorkerLauncherApplicationService
    {
        private readonly IRawOutputSink _rawOutputSink;

        public AppWorkerLauncherApplicationService(
            IRawOutputSink rawOutputSink)
        {
            // The executing assembly is the one containing this class, so the launched file runs
            // this project's Program.Main.
            var assembly = Assembly.GetExecutingAssembly();
            WorkerExecutablePath = assembly.Location;
            WorkerProcesName = assembly.GetName().Name;
            _rawOutputSink = rawOutputSink;
        }

        public string WorkerExecutablePath { get; }
        public string WorkerProcesName { get; }

        public void Launch(string instanceKey, string processCode, string runtimeHash, string configHash)
        {
            var entryAssemlyPath = Assembly.GetEntryAssembly().Location;
            // Launching is refused when this assembly is itself the entry assembly, that is, when
            // the code is already running inside the worker executable.
            if (WorkerExecutablePath == entryAssemlyPath)
                throw new InvalidOperationException("startExePath == entryAssemlyPath");

            var startInfo = new ProcessStartInfo { UseShellExecute = false };

            // The arguments are space-separated in the order processCode, instanceKey,
            // runtimeHash, configHash, for example "app1 k7 h1 h2".
            startInfo.Arguments =
                $"{processCode} {instanceKey} {runtimeHash} {configHash}";

            startInfo.WorkingDirectory = Environment.CurrentDirectory;

            startInfo.FileName = WorkerExecutablePath;

            Trace.TraceInformation($"Starting worker: '{startInfo.FileName}' {startInfo.Arguments} ...");

            // Disposing the Process object only releases its handle; the started worker keeps
            // running.
            using (Process process = Process.Start(startInfo))
            {
                string txt = $"Starting worker: '{startInfo.FileName}' {startInfo.Arguments} done - ID:{process.Id}, SessionID: {process.SessionId}";
                _rawOutputSink.NotifyOutput(txt);
                Trace.TraceInformation(txt);
            }


        }
    }
}
