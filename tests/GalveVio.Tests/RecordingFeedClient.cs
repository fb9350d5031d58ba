using System;
using System.Collections.Generic;
using ZalraVoAppServerDomain;

namespace GalveVio.Tests
{
    /// <summary>
    /// A feed client that keeps each text it is sent, or throws when told to.
    /// </summary>
    public class RecordingFeedClient : IWcfWorkersFeedClient, IWcfWorkersFeedClientFactory
    {
        private readonly bool _throws;

        public RecordingFeedClient(bool throws = false)
        {
            _throws = throws;
        }

        public List<string> Texts { get; } = new List<string>();

        public IWcfWorkersFeedClient New() => this;

        public bool IsActive(string instanceKey) => true;

        public void WriteRawOutput(string text)
        {
            if (_throws)
                throw new InvalidOperationException("the master is gone");
            Texts.Add(text);
        }

        public void Dispose()
        {
        }
    }
}
