/*
 * A Revit command that shows the shared component replacement form for the active document as a
 * modeless window. It then adds post_app.swallowError.swallowErr to the application's
 * FailuresProcessing event and returns Succeeded right away.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace Revit_机电工具集
{
    /// <summary>
    /// In manual transaction mode the command opens no transaction itself; document changes come
    /// later through the form's external events.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    [Regeneration(RegenerationOption.Manual)]
    [Journaling(JournalingMode.NoCommandData)]
    public class ReplaceElements_cmd : IExternalCommand
    {


        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication m_app = commandData.Application;
            Document m_doc = m_app.ActiveUIDocument.Document;
            UIDocument uidoc = m_app.ActiveUIDocument;
            Selection m_singleSelElem = uidoc.Selection;

            ReplaceElements_F1 instance = ReplaceElements_F1.GetInstance(uidoc);
            instance.Show();
            m_app.Application.FailuresProcessing += post_app.swallowError.swallowErr;           
            return Result.Succeeded;
        }

    }

}
