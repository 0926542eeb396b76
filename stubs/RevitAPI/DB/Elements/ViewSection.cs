// Stand-in for Revit's Autodesk.Revit.DB.ViewSection: a section view cut by a box.
namespace Autodesk.Revit.DB
{
    public partial class ViewSection : View
    {
        /// <summary>The box's transform gives the view's right (BasisX), up (BasisY) and the direction it looks from (BasisZ).</summary>
        public static ViewSection CreateSection(Document document, ElementId viewFamilyTypeId, BoundingBoxXYZ sectionBox)
        {
            document.CheckModifiable();
            Transform t = sectionBox.Transform;
            ViewSection v = new ViewSection { ViewType = ViewType.Section, Name = "Section", ViewDirection = t.BasisZ, UpDirection = t.BasisY, RightDirection = t.BasisX, Origin = t.Origin, CropBox = sectionBox };
            v.TypeId = viewFamilyTypeId;
            return document.AddNew(v, BuiltInCategory.OST_Views);
        }
    }
}
