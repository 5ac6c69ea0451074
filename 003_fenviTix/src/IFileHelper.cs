/*
 * Declares copying a file, overwriting by default, and reading a file's bytes.
 */
namespace fenviTix
{
    public interface IFileHelper
    {
        string CopyFile(string sourceFile, string destinationFilename, bool overwrite = true);
        byte[] ReadAllBytes(string path);
    }
}
