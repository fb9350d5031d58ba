using GalveVio.ApplicationService;
using ZalraVoAppServerInfrastructure;

namespace LaunchWorker
{
    /// <summary>
    /// Does the master's part: starts one worker process for the arguments
    /// &lt;appCode&gt; &lt;instanceKey&gt; &lt;runtimeHash&gt; &lt;configHash&gt;.
    /// </summary>
    public class Program
    {
        public static void Main(string[] args)
        {
            new AppWorkerLauncherApplicationService(new RawOutputSink()).Launch(args[1], args[0], args[2], args[3]);
        }
    }
}
