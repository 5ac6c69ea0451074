/*
 * Implements IFileHelper on Android, registered through the assembly Dependency attribute so
 * DependencyService can resolve it; it copies files into the app's personal folder and reads files
 * as bytes.
 */
using System;

using Xamarin.Forms;
using System.IO;
using fenviTix.Helper;
using fenviTix.Droid;

[assembly: Dependency(typeof(FileHelper_Android))]
namespace fenviTix.Droid
{
    class FileHelper_Android : IFileHelper
    {
        public string CopyFile(string sourceFile, string destinationFilename, bool overwrite = true)
        {
            // A missing source returns an empty string instead of throwing; with overwrite false,
            // an existing destination makes File.Copy throw.
            if (!File.Exists(sourceFile))
                return string.Empty;

            string destinationFile = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), destinationFilename);

            File.Copy(sourceFile, destinationFile, overwrite);

            return destinationFile;
        }

        public byte[] ReadAllBytes(string path)
        {
            return File.ReadAllBytes(path);
        }
    }
}
