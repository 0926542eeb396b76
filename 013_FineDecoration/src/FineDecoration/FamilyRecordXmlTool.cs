/*
 * Defines the XML element names for family records: family name, type name, path and tile length
 * parameter. It also holds a static record file name and root XElement.
 */
using EvroVik;
using Microsoft.Win32;
using System.Windows.Forms;
using System.Xml.Linq;
using System.Xml.Serialization;
namespace FineDecoration
{
    partial class FamilyRecordXmlTool
    {
        private const string Default = "Default";
        private const string FamilyElementName = "Family";
        /// <summary>
        /// 族名称
        /// </summary>
        public const string FamilyNameElementName = "FamilyName";
        private const string FamilySymbolElementName = "FamilyTypeName";
        private const string FamilyPathElementName = "FamilyPath";
        //瓷砖族的长度参数
        private const string LengthParaName = "LengthParaName";
        private static string familyRecordFileName;

        /// <summary>
        /// Static, so one loaded XML tree is shared by every caller in the process.
        /// </summary>
        private static XElement rootElement;
    }   
}
