// Stands for the app server domain's client of the master's workers feed.
using System;

namespace ZalraVoAppServerDomain
{
    public interface IWcfWorkersFeedClient : IDisposable
    {
        bool IsActive(string instanceKey);
        void WriteRawOutput(string text);
    }
}
