// Stand-in for Revit's Autodesk.Revit.DB.Edge: an edge of a solid, held as its curve.
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class Edge : GeometryObject
    {
        private readonly Curve curve;
        internal Edge(Curve curve) { this.curve = curve; }
        public Curve AsCurve() => curve.Clone();
        // a stand-in face's edges are made from its loops, so they already run along them
        public Curve AsCurveFollowingFace(Face face) => AsCurve();
        public double ApproximateLength => curve.Length;
        public IList<XYZ> Tessellate() => curve.Tessellate();
        public XYZ Evaluate(double param) => curve.Evaluate(param, true);
        public Reference Reference { get; internal set; }
        public Reference GetEndPointReference(int index) => curve.GetEndPointReference(index);
    }
}
