using System.Xml.Linq;
using ZalraVoAppServerDomain;

namespace GalveVio.Tests
{
    /// <summary>
    /// Answers each source with text that names the source and what it was asked for.
    /// </summary>
    public class FakeSources : IFile, ISecuredAppConfigRepository, IRawWorkerConfigsRepository, ISecuredAppConfig
    {
        private string _hash;

        public string ReadAllText(string path) => "file " + path;

        public ISecuredAppConfig GetConfig(string appCode, string hash)
        {
            _hash = hash;
            return this;
        }

        public string PlainConfig => "secured " + _hash;

        public XElement GetAppRuntimeXml(string appCode, string hash) => new XElement("store", appCode + " " + hash);

        public XElement GetAppConfigXml(string appCode, string hash) => new XElement("store", appCode + " " + hash);
    }
}
