// Stand-in for Revit's Autodesk.Revit.DB.FindReferenceTarget: what a ReferenceIntersector reports.
namespace Autodesk.Revit.DB
{
    public enum FindReferenceTarget { Element, Mesh, Edge, Curve, Face, All }
}
