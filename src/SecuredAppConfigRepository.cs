/*
 * Fetches a worker's config XML by app code and hash and wraps it in SecuredAppConfig along with
 * the endpoint's certificate, so decryption happens on each GetConfig call.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using ZalraVoAppServerDomain;
using GalveVio.Domain;
using CommonAll.Domain;

namespace GalveVio
{
    public class SecuredAppConfigRepository : ISecuredAppConfigRepository
    {
        private readonly IRawWorkerConfigsRepository _rawWorkerConfigsRepository;
        private readonly IEndPointDataFile _endPointDataFile;

        public SecuredAppConfigRepository(
            IRawWorkerConfigsRepository rawWorkerConfigsRepository,
            IEndPointDataFile endPointDataFile)
        {
            _rawWorkerConfigsRepository = rawWorkerConfigsRepository;
            _endPointDataFile = endPointDataFile;
        }


        public ISecuredAppConfig GetConfig(string appCode, string hash)
        {
            var xml = _rawWorkerConfigsRepository.GetAppConfigXml(appCode, hash);
            // The certificate is rebuilt on every call from the base64 text of the endpoint data
            // file, and it must carry a private key for encrypted configs.
            var certificate = new X509Certificate2(Convert.FromBase64String(_endPointDataFile.EndPointPrivateCertificate));
            return new SecuredAppConfig(xml, certificate);
        }
    }
}
