// Stand-in for Revit's Autodesk.Revit.DB.Solid: a closed body with faces and edges; extrusions compute for real.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Solid : GeometryObject
    {
        internal readonly List<Face> FaceList = new List<Face>();
        internal readonly List<Curve> EdgeCurves = new List<Curve>();
        internal double volume;
        internal XYZ centroid = XYZ.Zero;

        public double Volume => volume;

        public FaceArray Faces { get { FaceArray a = new FaceArray(); foreach (Face f in FaceList) a.Append(f); return a; } }
        public EdgeArray Edges { get { EdgeArray a = new EdgeArray(); foreach (Curve c in EdgeCurves) a.Append(new Edge(c)); return a; } }

        public XYZ ComputeCentroid() => centroid;
        public BoundingBoxXYZ GetBoundingBox() => BoundingBoxXYZ.Of(EdgeCurves.SelectMany(c => c.Tessellate()));
    }
}
