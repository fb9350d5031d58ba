/*
 * File-reading abstraction that lets RuntimeDataRepository get file contents without using
 * System.IO directly.
 */
namespace GalveVio
{
    public interface IFile
    {
        string ReadAllText(string path);
    }
}
