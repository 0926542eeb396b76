/*
 * Declares the static appId and dataId strings shared by the class's static members.
 */
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB;
using System.Xml.Serialization;
using System.Windows.Forms;

namespace FineDecoration
{
    partial class DirectShapeTool
    {
        private static string appId;
        private static string dataId;
    }
}
