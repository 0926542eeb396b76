/*
 * Describes the files recorded in a JSON manifest and moves that list between memory and disk.
 * BrimeVikFile entries compare equal when FileName and Digest match; FileType is ignored, and
 * GetHashCode hashes the same two fields, so equal entries hash alike in sets and dictionaries.
 * ReadLocal and Save use the manifest path under ProgramFolder.Default, whose root comes from the
 * registry install location. SaveAs writes the same file name into a chosen folder.
 */
using System;
using System.Collections.Generic;

using System.IO;
using BrimeVik.Core.Folders;

using BrimeVik.Tools.Logger;
using BrimeVik.Tools.Text;

namespace BrimeVik.Core.Entities
{
    public class BrimeVikFile
    {
        public string Digest { get; set; }

        public string FileName { get; set; }

        public BrimeVikFileType FileType { get; set; }

        public override bool Equals(object obj)
        {
            if (!(obj is BrimeVikFile))
            {
                return false;
            }
            return this.Equals(obj as BrimeVikFile);
        }

        public override int GetHashCode()
        {
            return ((this.FileName != null ? this.FileName.GetHashCode() : 0) * 397) ^ ((this.Digest != null ? this.Digest.GetHashCode() : 0));
        }

        protected bool Equals(BrimeVikFile other)
        {
            return (string.Equals(this.FileName, other.FileName) && string.Equals(this.Digest, other.Digest));
        }
    }

    public class BrimeVikManifest
    {
        public static string ManifestName { get; } = "manifest.json";


        /// <summary>
        /// File信息
        /// </summary>
        public IList<BrimeVikFile> Files { get; set; }

        /// <summary>
        /// Returns null both when the file is absent and when reading or parsing throws; the
        /// failure is logged with the path, so callers cannot tell the two cases apart.
        /// </summary>
        public static BrimeVikManifest ReadLocal()
        {
            string manifest = ProgramFolder.Default.Manifest;            
            try
            {
                return (File.Exists(manifest) ? JsonHelper.Helper.DeserializeFromFile<BrimeVikManifest>(manifest) : null);
            }
            catch (Exception exception)
            {
                LogManager.Manager.GetLogger<BrimeVikManifest>().Error(string.Format("Cannot read manifest file from [{0}],{1}", manifest, exception));
                return null;
            }
        }

        public void Save()
        {
            JsonHelper.Helper.Serialize(this, ProgramFolder.Default.Manifest);
        }

        public void SaveAs(string dir)
        {
            JsonHelper.Helper.Serialize(this, Path.Combine(dir, BrimeVikManifest.ManifestName));
        }
    }
}
