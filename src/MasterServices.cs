/*
 * Talks to the master through one WCF workers feed client, created in the constructor. ShouldRun
 * asks the master whether this instance key is still active. WriteRawOutput sends text, cutting
 * long texts into pieces. Dispose releases the client.
 */
using System;
using System.Collections.Generic;
using ZalraVoAppServerDomain;

namespace GalveVio
{
    /// <summary>
    /// Cообщает воркеру статус
    /// последнего сообщения от мастера
    /// (должен работать или нет)?
    /// Плюс шлет в мастер сообщения
    /// из тасков.
    /// </summary>
    public class MasterServices : IMasterServices, IDisposable
    {

        private readonly WorkerBootConfigDto _workerConfigDto;
        private readonly IWcfWorkersFeedClient _client;

        public MasterServices(IWcfWorkersFeedClientFactory clientFactory, WorkerBootConfigDto workerConfigDto)
        {
            _workerConfigDto = workerConfigDto;
            _client = clientFactory.New();
        }
        /// <summary>
        /// Each read makes a fresh call to the client, and ShutdownMonitor reads it every 300 ms.
        /// </summary>
        public bool ShouldRun => _client.IsActive(_workerConfigDto.InstanceKey);

        public void Dispose()
        {
            _client.Dispose();
        }

        public void WriteRawOutput(string text)
        {
            // Every exception, including the one a null text raises, is caught and dropped, so a
            // failed send never reaches the caller.
            try
            {
                // Length*2 is the UTF-16 byte size, so a text of up to 8192 characters goes in a
                // single call.
                if (text.Length*2 <= 16384)
                {
                    _client.WriteRawOutput(text);
                }
                else
                {
                    // Longer texts go as 8192-character pieces in order; for example, 20000
                    // characters become 8192, 8192 and 3616.
                    int chunkSize = 8192;

                    foreach (var part in Split(text, chunkSize))
                        _client.WriteRawOutput(part);

                }

            }
            catch
            {
            }
        }

        private IEnumerable<string> Split(string text, int n)
        {
            // The last piece takes only the remaining characters, so Substring never reads past
            // the end.
            for (int i = 0; i < text.Length; i += n)
                yield return text.Substring(i, Math.Min(n, text.Length - i));
        }
    }
}
