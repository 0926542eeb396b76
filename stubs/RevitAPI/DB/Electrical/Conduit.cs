// Stand-in for Revit's Autodesk.Revit.DB.Electrical.Conduit.
namespace Autodesk.Revit.DB.Electrical
{
    public partial class Conduit : Autodesk.Revit.DB.MEPCurve
    {
        public static Conduit Create(Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.ElementId conduitTypeId, Autodesk.Revit.DB.XYZ startPoint, Autodesk.Revit.DB.XYZ endPoint, Autodesk.Revit.DB.ElementId levelId) =>
            Create<Conduit>(document, null, conduitTypeId, levelId, startPoint, endPoint, Autodesk.Revit.DB.BuiltInCategory.OST_Conduit, Autodesk.Revit.DB.BuiltInParameter.RBS_CONDUIT_DIAMETER_PARAM);
    }
}
