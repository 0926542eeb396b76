/*
 * Builds a sibling path with temp inserted before the extension, for example C:\a\b.rfa with tmp
 * gives C:\a\b.tmp.rfa; no file is created.
 */
using System.IO;

namespace BrimeVik.Core.Utilities
{
    public static class FileInfoExtension
    {
        public static FileInfo GenerateTempFile(this FileInfo fileName, string temp)
        {
            string extension = fileName.Extension;
            return new FileInfo(Path.ChangeExtension(fileName.FullName, temp + extension));
        }
    }
}
