// Stand-in for Revit's Autodesk.Revit.DB.ModelCurve.

namespace Autodesk.Revit.DB
{
    public partial class ModelCurve : CurveElement
    {

    }
}
