// Stand-in for Revit's Autodesk.Revit.DB.PlanarFace: a flat face, computed for real.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class PlanarFace : Face
    {
        public XYZ Origin { get; }
        public XYZ FaceNormal { get; }
        public XYZ XVector { get; }
        public XYZ YVector { get; }
        public XYZ Normal => FaceNormal;

        internal PlanarFace(XYZ normal, IEnumerable<CurveLoop> loops)
        {
            Loops = loops.ToList();
            FaceNormal = normal.Normalize();
            Plane p = new Plane(FaceNormal, Loops[0].First().GetEndPoint(0));
            Origin = p.Origin; XVector = p.XVec; YVector = p.YVec;
        }

        public override double Area => Math.Abs(Loops[0].AreaVector().DotProduct(FaceNormal)) - Loops.Skip(1).Sum(l => Math.Abs(l.AreaVector().DotProduct(FaceNormal)));
        public override XYZ ComputeNormal(UV point) => FaceNormal;
        public override XYZ Evaluate(UV uv) => Origin.Add(XVector.Multiply(uv.U)).Add(YVector.Multiply(uv.V));

        public override IntersectionResult Project(XYZ point)
        {
            XYZ d = point.Subtract(Origin);
            UV uv = new UV(d.DotProduct(XVector), d.DotProduct(YVector));
            if (!IsInside(uv)) return null;
            return new IntersectionResult { UVPoint = uv, XYZPoint = Evaluate(uv), Distance = Math.Abs(d.DotProduct(FaceNormal)) };
        }

        /// <summary>Even-odd test of the point against every loop's polygon.</summary>
        public bool IsInside(UV uv)
        {
            bool inside = false;
            foreach (CurveLoop loop in Loops)
            {
                List<UV> poly = loop.Polygon().Select(p => { XYZ d = p.Subtract(Origin); return new UV(d.DotProduct(XVector), d.DotProduct(YVector)); }).ToList();
                for (int i = 0, j = poly.Count - 1; i < poly.Count; j = i++)
                    if ((poly[i].V > uv.V) != (poly[j].V > uv.V) && uv.U < (poly[j].U - poly[i].U) * (uv.V - poly[i].V) / (poly[j].V - poly[i].V) + poly[i].U)
                        inside = !inside;
            }
            return inside;
        }
    }
}
