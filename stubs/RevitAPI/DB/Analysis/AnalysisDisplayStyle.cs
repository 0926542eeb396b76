// Stand-in for Revit's Autodesk.Revit.DB.Analysis.AnalysisDisplayStyle (the namespace is imported by the parts).
namespace Autodesk.Revit.DB.Analysis
{
    public partial class AnalysisDisplayStyle : Element
    {
    }
}
