/*
 * Models the same kind of file manifest as BrimeVikManifest, but every read and write takes an
 * explicit path and goes through the DataContractJson serializer as text. CargoFile equality uses
 * only FileName and Digest, and GetHashCode hashes the same two fields. SaveAs writes
 * manifest.json into the given folder through Save, which overwrites any existing file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BrimeVik.Tools.Logger;
using BrimeVik.Tools.Serialization;

namespace BrimeVik.Core.Manifest
{
    public class CargoFile
    {
        public string Digest { get; set; }

        public string FileName { get; set; }

        public CargoFileType FileType { get; set; }

        public override bool Equals(object obj)
        {
            if (!(obj is CargoFile))
            {
                return false;
            }
            return this.Equals(obj as CargoFile);
        }

        public override int GetHashCode()
        {
            return ((this.FileName != null ? this.FileName.GetHashCode() : 0) * 397) ^ ((this.Digest != null ? this.Digest.GetHashCode() : 0));
        }

        protected bool Equals(CargoFile other)
        {
            return (string.Equals(this.FileName, other.FileName) && string.Equals(this.Digest, other.Digest));
        }
    }

    public class CargoManifest
    {
        public static string ManifestName { get; } = "manifest.json";

        public IList<CargoFile> Files { get; set; }

        public static CargoManifest Read(string manifestPath)
        {
            try
            {
                // Returns null when the file is missing and also when reading or deserializing
                // throws; the exception is logged with the path rather than rethrown.
                return (File.Exists(manifestPath) ? JsonSerializer.GetSerializer(JsonSerializeType.DataContractJson).Deserialize<CargoManifest>(File.ReadAllText(manifestPath)) : null);
            }
            catch (Exception exception)
            {
                LogManager.Manager.GetLogger<CargoManifest>().Error(string.Format("Cannot read manifest file from [{0}],{1}", manifestPath, exception));
                return null;
            }
        }

        public void Save(string manifestPath)
        {
            File.WriteAllText(manifestPath, JsonSerializer.GetSerializer(JsonSerializeType.DataContractJson).Serialize(this));
        }

        public void SaveAs(string dir)
        {
            this.Save(Path.Combine(dir, CargoManifest.ManifestName));
        }
    }
}
