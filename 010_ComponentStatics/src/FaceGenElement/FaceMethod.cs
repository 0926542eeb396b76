/*
 * Reads a planar face's normal and its boundary loops.
 */
using System.Linq;
using System.Collections.Generic;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

namespace FaceGenElement
{
    internal static class FaceMethod
    {
        public static XYZ GetNormal(this PlanarFace face)
        {
            return face.FaceNormal;
        }

        /// <summary>
        /// Builds one CurveLoop per edge loop of the face. AsCurveFollowingFace orients each edge
        /// curve as it runs around this face, and edges are appended in the edge array's order.
        /// </summary>
        public static List<CurveLoop> GetLoops(this PlanarFace face)
        {
            var CurveLoopList = new List<CurveLoop>();
            foreach (EdgeArray ea in face.EdgeLoops)//选中其中的所有edges
            {
                var CurveLoopNew = CurveLoop.Create(new List<Curve>());
                foreach (Edge e in ea)//对于每一个edge
                {
                    CurveLoopNew.Append(e.AsCurveFollowingFace(face));
                }

                CurveLoopList.Add(CurveLoopNew);
            }
            return CurveLoopList;
        }
    }
}
