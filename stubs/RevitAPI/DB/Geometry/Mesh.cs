// Stand-in for Revit's Autodesk.Revit.DB.Mesh: triangles of a triangulated face.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Mesh : GeometryObject
    {
        internal readonly List<XYZ> VertexList = new List<XYZ>();
        internal readonly List<int[]> Triangles = new List<int[]>();
        public int NumTriangles => Triangles.Count;
        public MeshTriangle get_Triangle(int index) => new MeshTriangle(this, Triangles[index]);
    }
}
