/*
 * Asks the user to pick the tiles and then one material element, and changes the tiles' material
 * inside a single transaction, so the change is one undo step.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace FineDecoration
{
    partial class CmdChangeMaterial
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uiDoc = commandData.Application.ActiveUIDocument;
            Document doc = uiDoc.Document;
            IList<Reference> tileList = uiDoc.Selection.PickObjects(ObjectType.Element, "选择瓷砖");
            // The cast gives null when the picked element is not a Material, and that null is
            // passed on as it is.
            Material material = doc.GetElement(uiDoc.Selection.PickObject(ObjectType.Element, "选择材质")) as Material;
            using (Transaction trans = new Transaction(doc, "更换材质"))
            {
                trans.Start();
                ChangeTileMaterial(doc, tileList, material);
                trans.Commit();
            }
            return Result.Succeeded;
        }
    }
}
