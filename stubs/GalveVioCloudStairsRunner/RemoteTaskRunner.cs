// Stand-in for the task runner engine: reports the configuration, then each child element of the
// runtime template in order; <Wait ms="N"/> waits N ms on the token, so a stop cancels the task.
using System;
using System.Threading;
using System.Threading.Tasks;
using System.Xml.Linq;
using ZalraVoAppServerDomain;

namespace GalveVioCloudStairsRunner
{
    public class RemoteTaskRunner : IRemoteTaskRunner
    {
        public void RunTaskSync(CancellationToken token, string runtimeTemplateXml, string configXml, Action<string> log)
        {
            log(configXml);
            foreach (var step in XElement.Parse(runtimeTemplateXml).Elements())
            {
                if (step.Name == "Wait")
                    Task.Delay((int)step.Attribute("ms"), token).GetAwaiter().GetResult();
                else
                    log(step.Value);
            }
        }
    }
}
