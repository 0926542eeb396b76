using System.Linq;
using System.Xml.Linq;

namespace FineDecoration
{
    partial class FamilyRecordXmlTool
    {
        /// <summary>
        /// Reads the family record file; its root element is kept for the look-ups below.
        /// </summary>
        public static XDocument LoadXmlDocumentFile(string fileName)
        {
            familyRecordFileName = fileName;
            var xDocument = XDocument.Load(fileName);
            rootElement = xDocument.Root;
            return xDocument;
        }

        /// <summary>
        /// The length parameter recorded for that family in the file read last; null when the
        /// family has no entry or its entry names none.
        /// </summary>
        public static string LoadLengthParaNameByFamilyName(string familyName)
        {
            return rootElement?.Elements(FamilyElementName)
                .FirstOrDefault(e => e.Element(FamilyNameElementName)?.Value == familyName)
                ?.Element(LengthParaName)?.Value;
        }
    }
}
