// Stand-in for the master's workers feed client: prints each text as one line on standard output,
// and tells the worker to stop once a file <instanceKey>.stop exists in the working directory.
using System;
using System.IO;
using ZalraVoAppServerDomain;

namespace ZalraVoAppServerInfrastructure
{
    public class WcfWorkersFeedClient : IWcfWorkersFeedClient
    {
        public bool IsActive(string instanceKey) => !File.Exists(instanceKey + ".stop");

        public void WriteRawOutput(string text) => Console.WriteLine(text);

        public void Dispose()
        {
        }
    }
}
