using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Xml.Linq;

namespace BrimeVik.Tools.Revit
{
    /// <summary>
    /// Lists the add-ins that Revit of a version loads: the .addin manifests in the machine's and the
    /// user's Autodesk\Revit\Addins\&lt;version&gt; folders.
    /// </summary>
    public static class RevitAddinDetector
    {
        [DataContract]
        public class Addin
        {
            [DataMember(Name = "name")] public string Name { get; set; }

            [DataMember(Name = "addinId")] public string AddInId { get; set; }

            [DataMember(Name = "assembly")] public string Assembly { get; set; }

            [DataMember(Name = "vendor")] public string VendorId { get; set; }
        }

        public static IEnumerable<Addin> GetAllAddins(string revitVersion)
        {
            return new[] { Environment.SpecialFolder.CommonApplicationData, Environment.SpecialFolder.ApplicationData }
                .Select(folder => Path.Combine(Environment.GetFolderPath(folder), "Autodesk", "Revit", "Addins", revitVersion))
                .Where(Directory.Exists)
                .SelectMany(dir => Directory.GetFiles(dir, "*.addin"))
                .SelectMany(ReadManifest)
                .ToList();
        }

        private static IEnumerable<Addin> ReadManifest(string file)
        {
            try
            {
                return XDocument.Load(file).Root.Elements("AddIn").Select(e => new Addin
                {
                    Name = (string) e.Element("Name") ?? (string) e.Element("Text") ?? Path.GetFileNameWithoutExtension(file),
                    AddInId = (string) (e.Element("AddInId") ?? e.Element("ClientId")),
                    Assembly = (string) e.Element("Assembly"),
                    VendorId = (string) e.Element("VendorId")
                }).ToList();
            }
            catch (Exception)
            {
                return new Addin[0];
            }
        }
    }
}
