// Stand-in for Revit's Autodesk.Revit.DB.ViewDrafting.

namespace Autodesk.Revit.DB
{
    public partial class ViewDrafting : View
    {
        public static ViewDrafting Create(Document document, ElementId viewFamilyTypeId)
        {
            document.CheckModifiable();
            ViewDrafting v = new ViewDrafting { ViewType = ViewType.DraftingView, Name = "Drafting View", ViewDirection = XYZ.BasisY.Negate(), UpDirection = XYZ.BasisZ };
            v.TypeId = viewFamilyTypeId;
            return document.AddNew(v, BuiltInCategory.OST_Views);
        }
    }
}
