using System;
using System.IO;
using System.IO.Compression;

namespace BrimeVik.Tools.Utilities
{
    public static class ZipUtil
    {
        /// <summary>
        /// Extracts every entry under <paramref name="folder"/>, replacing files already there;
        /// false when the pack can't be read or a file can't be written.
        /// </summary>
        public static bool UnZip(string zipFile, string folder)
        {
            try
            {
                using (var archive = ZipFile.OpenRead(zipFile))
                    foreach (var entry in archive.Entries)
                    {
                        var target = Path.GetFullPath(Path.Combine(folder, entry.FullName.Replace('\\', '/')));
                        if (entry.FullName.EndsWith("/") || entry.FullName.EndsWith("\\"))
                        {
                            Directory.CreateDirectory(target);
                            continue;
                        }
                        Directory.CreateDirectory(Path.GetDirectoryName(target));
                        entry.ExtractToFile(target, true);
                    }
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }
}
