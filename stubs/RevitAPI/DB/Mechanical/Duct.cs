// Stand-in for Revit's Autodesk.Revit.DB.Mechanical.Duct.
namespace Autodesk.Revit.DB.Mechanical
{
    public partial class Duct : Autodesk.Revit.DB.MEPCurve
    {
        public DuctType DuctType { get => Document?.GetElement(TypeId) as DuctType; set => ChangeTypeId(value.Id); }

        /// <summary>
        /// Invalid ids don't throw here, unlike in Revit; the duct's width and height just stay
        /// zero.
        /// </summary>
        public static Duct Create(Autodesk.Revit.DB.Document document, Autodesk.Revit.DB.ElementId systemTypeId, Autodesk.Revit.DB.ElementId ductTypeId, Autodesk.Revit.DB.ElementId levelId, Autodesk.Revit.DB.XYZ startPoint, Autodesk.Revit.DB.XYZ endPoint) =>
            Create<Duct>(document, systemTypeId, ductTypeId, levelId, startPoint, endPoint, Autodesk.Revit.DB.BuiltInCategory.OST_DuctCurves, Autodesk.Revit.DB.BuiltInParameter.RBS_CURVE_WIDTH_PARAM, Autodesk.Revit.DB.BuiltInParameter.RBS_CURVE_HEIGHT_PARAM);
    }
}
