// Stand-in for Revit's Autodesk.Revit.DB.MeshTriangle: one triangle of a mesh.
namespace Autodesk.Revit.DB
{
    public partial class MeshTriangle
    {
        private readonly Mesh mesh; private readonly int[] corners;
        internal MeshTriangle(Mesh mesh, int[] corners) { this.mesh = mesh; this.corners = corners; }
        public XYZ get_Vertex(int index) => mesh.VertexList[corners[index]];
    }
}
