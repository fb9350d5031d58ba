/*
 * Implements IFile by passing the path straight to System.IO.File.ReadAllText.
 */
using System.IO;
using CommonAll.Domain;

namespace GalveVio.Adapters
{
    class File : IFile
    {
        public string ReadAllText(string path) => System.IO.File.ReadAllText(path);
    }
}
