// Stands for the app server domain's boot configuration of a worker, read from the arguments that
// the launcher passes: <appCode> <instanceKey> <runtimeHash> <configHash> [nomaster].
namespace ZalraVoAppServerDomain
{
    public class WorkerBootConfigDto
    {
        public WorkerBootConfigDto(string[] args)
        {
            AppCode = args[0];
            InstanceKey = args[1];
            RuntimeHash = args[2];
            ConfigHash = args[3];
            NoMaster = args.Length > 4 && args[4] == "nomaster";
        }

        public string AppCode { get; }
        public string InstanceKey { get; }
        public string RuntimeHash { get; }
        public string ConfigHash { get; }
        public bool NoMaster { get; }
    }
}
