using System;
using System.IO;
using System.Xml.Linq;

namespace EvroVik
{
    /// <summary>
    /// 存储: where the add-in keeps its records (the families' saved locations).
    /// </summary>
    public static class RegenStorage
    {
        public static readonly string VERSION_PATH = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "FineDecoration") + Path.DirectorySeparatorChar;
        public const string FAMILYNAM = "Family.xml";

        /// <summary>The XML file, or an empty Root document when there is none.</summary>
        public static XDocument GetXmlDocument(string path) => File.Exists(path) ? XDocument.Load(path) : new XDocument(new XElement("Root"));
    }
}
