using System.Xml.Linq;
using CommonAll.Domain;

namespace GalveVio
{
    /// <summary>
    /// Reads EndPointData.xml in the working directory on every call.
    /// </summary>
    public class EndPointDataFile : IEndPointDataFile
    {
        private readonly IFile _file;

        public EndPointDataFile(IFile file)
        {
            _file = file;
        }

        public string EndPointPrivateCertificate =>
            XElement.Parse(_file.ReadAllText("EndPointData.xml")).Element("EndPointPrivateCertificate").Value;
    }
}
