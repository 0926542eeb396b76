/*
 * Holds the storage field name for fine-decoration component data and a static Schema cached for
 * reuse.
 */
using Autodesk.Revit.DB.ExtensibleStorage;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using System.Windows.Forms;
using EvroVik;

namespace FineDecoration
{
    partial class ExtensionDataTool
    {
        private const string fineComponentFieldName = "fineDecComponentName";

        private static Schema m_Schema;
    }
}
