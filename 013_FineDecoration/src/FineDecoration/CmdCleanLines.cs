/*
 * Deletes picked region lines. The user picks elements, only curve elements whose line style name
 * contains 区域线 are kept, and those are removed in one transaction. A null pick result returns
 * Cancelled without opening a transaction.
 */
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using System.Collections.Generic;
using System.Linq;

namespace FineDecoration
{
    /// <summary>
    /// 清除区域线的实例
    /// </summary>
    [TransactionAttribute(TransactionMode.Manual)]
    class CmdCleanLines : IExternalCommand
    {
        /// <summary>
        /// Set from the command data at the start of each Execute.
        /// </summary>
        private Document doc;
        private Autodesk.Revit.ApplicationServices.Application app;

        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIApplication uiApp = commandData.Application;
            UIDocument uiDoc = uiApp.ActiveUIDocument;
            doc = uiDoc.Document;
            app = uiApp.Application;

            PickUpDraw pickUpDraw = new PickUpDraw(uiDoc);
            List<Element> elementList = pickUpDraw.PickDrawEntities();
            if (elementList == null)
            {
                return Result.Cancelled;
            }
            // Each picked element is read as a CurveElement. The name match is a substring test,
            // so any style whose name includes that text qualifies.
            elementList = elementList.Where(c => (c as CurveElement).LineStyle.Name.Contains("区域线")).ToList();
            List<ElementId> elemIds = new List<ElementId>();
            elemIds = elementList.Select(c => c.Id).ToList();

            // With manual transaction mode, the deletion has to happen inside a transaction
            // started here.
            using (Transaction trans = new Transaction(doc, "移除线"))
            {
                trans.Start();
                // Document.Delete also removes elements that depend on the deleted ones and
                // returns the ids of everything it removed.
                ICollection<ElementId> ids = doc.Delete(elemIds);
                trans.Commit();
            }

            return Result.Succeeded;
        }

    }
}
