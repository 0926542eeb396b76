// Stand-in for Revit's Autodesk.Revit.DB.DetailCurve.

namespace Autodesk.Revit.DB
{
    public partial class DetailCurve : CurveElement
    {

    }
}
