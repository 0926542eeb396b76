// Stand-in for Revit's Autodesk.Revit.DB.GeometryInstance: a family's geometry placed by a transform.
namespace Autodesk.Revit.DB
{
    public partial class GeometryInstance : GeometryObject
    {
        public GeometryInstance(GeometryElement symbolGeometry, Transform transform) { SymbolGeometry = symbolGeometry; Transform = transform; }
        public GeometryElement SymbolGeometry { get; }
        public Transform Transform { get; }
        public GeometryElement GetInstanceGeometry() => SymbolGeometry.GetTransformed(Transform);
    }
}
