// Stand-in for Revit's Autodesk.Revit.DB.SpatialElement: rooms, spaces and areas.
namespace Autodesk.Revit.DB
{
    public partial class SpatialElement : Element
    {
        public double Area => LookupParameter("Area")?.AsDouble() ?? 0;
        public string Number => LookupParameter("Number")?.AsString() ?? "";
    }
}
