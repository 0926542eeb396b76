using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using GLSXE = EvroVik.XYZListExtension;
using EvroVik;

namespace FineDecoration.PutTilesOnFloor
{
    partial class FloorObliqueOptimizer
    {
        /// <summary>The loops the start point is sought on: the outer loop, then the holes.</summary>
        private readonly List<List<XYZ>> optProfeles;
        /// <summary>Bases the start point is projected from when ExcludeFloorDepWhenOblique is 1; none are given.</summary>
        private readonly List<ObliqueBase> bases = new List<ObliqueBase>();

        private PointInPolygonPosition Position { get; set; }
        /// <summary>The loop of optProfeles that GetPreOptimizedPoint chose.</summary>
        private int Index { get; set; }

        public FloorObliqueOptimizer(XYZ point, List<List<XYZ>> faceProfileList, TileUIObliqueOptions tileUIOptions)
            : base(point, faceProfileList, tileUIOptions)
        {
            optProfeles = faceProfileList;
            if (tileUIOptions.GetWayToOblique() != 0)
                waytoOblique = tileUIOptions.GetWayToOblique();
            PointInPolygonPosition position = UIOptimizerMethods.JudgePointPosition(point, faceProfileList);
            uVec = GetUVec(position, 0);
            vVec = GetVVec(position, 0);
        }

        /// <summary>
        /// Chooses the hole holding the point, else the outer loop, as Index, and gives the corner
        /// of that loop's box in the frame turned 45 degrees, along U or V as the way says.
        /// </summary>
        private XYZ GetPreOptimizedPoint()
        {
            int hole = optProfeles.FindIndex(1, l => BLLGeoTools.IsInPolygon(point, l) == 1);
            Index = hole < 0 ? 0 : hole;
            XYZ normal = optProfeles[Index].NormalOfInPoint();
            XYZ vec = waytoOblique == WaytoOblique.OblqPU ? GLSXE.GetAxis_U(normal).ThroughBasisZByNormal() : GLSXE.GetAxis_V(normal).ThroughBasisZByNormal();
            return optProfeles[Index].FindMinVAndMinUByVector(vec);
        }

        /// <summary>
        /// A way the options fixed stays; when both are allowed, the one whose turned axis the
        /// outer loop is longer along.
        /// </summary>
        private WaytoOblique GetBestWay()
        {
            if (waytoOblique == WaytoOblique.OblqPU || waytoOblique == WaytoOblique.OblqPV)
                return waytoOblique;
            XYZ normal = optProfeles[0].NormalOfInPoint();
            double alongU = Extent(GLSXE.GetAxis_U(normal).ThroughBasisZByNormal()), alongV = Extent(GLSXE.GetAxis_V(normal).ThroughBasisZByNormal());
            return alongU >= alongV ? WaytoOblique.OblqPU : WaytoOblique.OblqPV;
        }

        private double Extent(XYZ dir) => optProfeles[0].Max(p => p.DotProduct(dir)) - optProfeles[0].Min(p => p.DotProduct(dir));
    }

    /// <summary>
    /// A base an oblique start point is projected from, with the way it belongs to.
    /// </summary>
    class ObliqueBase
    {
        public XYZ Origin { get; set; }
        public WaytoOblique Way { get; set; }
        public bool WayIsPU => Way == WaytoOblique.OblqPU;

        /// <summary>How far the point lies from the origin: in plan, and in height.</summary>
        public ProjectDistance GetProjectDistance(XYZ point) =>
            new ProjectDistance { DistanceOfXY = new XYZ(point.X - Origin.X, point.Y - Origin.Y, 0).GetLength(), Z = point.Z - Origin.Z };
    }

    class ProjectDistance
    {
        public double DistanceOfXY { get; set; }
        public double Z { get; set; }
    }
}
