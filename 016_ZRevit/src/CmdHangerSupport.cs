using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;

[assembly: InternalsVisibleTo("Tests")]

namespace Z_Revit_支架
{
    /// <summary>
    /// 支吊架: opens FormHangerSupport on the active document.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CmdHangerSupport : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
            using (FormHangerSupport form = new FormHangerSupport(uidoc))
            {
                form.creatHS = new MgrCreatHS(uidoc, (PropertyGrid)form.Controls.Find("propertyGrid1", true)[0]);
                form.ShowDialog();
            }
            return Result.Succeeded;
        }
    }
}
