// Stand-in for Revit's Autodesk.Revit.DB.Electrical.CableTray.
namespace Autodesk.Revit.DB.Electrical
{
    public partial class CableTray : Autodesk.Revit.DB.MEPCurve
    {
        public static CableTray Create(Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.ElementId cableTrayType, Autodesk.Revit.DB.XYZ startPoint, Autodesk.Revit.DB.XYZ endPoint, Autodesk.Revit.DB.ElementId levelId) =>
            Create<CableTray>(document, null, cableTrayType, levelId, startPoint, endPoint, Autodesk.Revit.DB.BuiltInCategory.OST_CableTray, Autodesk.Revit.DB.BuiltInParameter.RBS_CABLETRAY_WIDTH_PARAM, Autodesk.Revit.DB.BuiltInParameter.RBS_CABLETRAY_HEIGHT_PARAM);
    }
}
