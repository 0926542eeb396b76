using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Structure;
using EvroVik;
using EvroVik.FineDecoration;
using FineDecoration.PutCeils;

namespace FineDecoration
{
    static partial class PutTilesManager
    {
        /// <summary>
        /// Lays each chosen ceiling tile type over the faces its region lines close: one instance
        /// for each tile-sized cell (the type's 长 by 宽, 600 mm when it has none) whose centre falls
        /// in a face and not in its holes, on the plane, turned along the tile direction (the
        /// plane's X when none is set).
        /// </summary>
        public static List<FamilyInstance> CreateTilesSymbol(List<TileSymbolData> symbols, TileInsOptDatas optDatas, List<Line> faceCurves, bool isDivide, bool isRoomDir, bool isAddStirrup,
            Plane objPlane, List<double> angleList, List<double> distanceList, bool isDir, XYZ tileDir)
        {
            var ex = isDir && tileDir != null && !tileDir.IsZeroLength() ? tileDir.Normalize() : objPlane.XVec;
            var frame = new PlaneFrame(objPlane.Origin, ex, objPlane.Normal.CrossProduct(ex).Normalize());
            var faces = new FaceProfileCaculator(faceCurves, frame).GetFaceProfileLists();
            var created = new List<FamilyInstance>();
            foreach (var symbolData in symbols.Where(s => s.Tile is CeilTileData))
            {
                var symbol = ((CeilTileData)symbolData.Tile).TileType;
                double u = symbol.LookupParameter("长")?.AsDouble() ?? 600 / 304.8, v = symbol.LookupParameter("宽")?.AsDouble() ?? 600 / 304.8;
                foreach (var loops in faces.Select(f => f.GetFaceProfileList()))
                {
                    var local = loops[0].Select(frame.ToLocal).ToList();
                    for (double x = local.Min(p => p.X); x < local.Max(p => p.X) - 1e-6; x += u)
                        for (double y = local.Min(p => p.Y); y < local.Max(p => p.Y) - 1e-6; y += v)
                        {
                            var centre = frame.ToGlobal(x + u / 2, y + v / 2);
                            if (UIOptimizerMethods.JudgePointPosition(centre, loops) != PointInPolygonPosition.Inside) continue;
                            var tile = symbol.Document.Create.NewFamilyInstance(centre, symbol, StructuralType.NonStructural);
                            new ElementUnPinner(tile).UnPinIt().SetRotateZ(XYZ.BasisX.AngleOnPlaneTo(ex, XYZ.BasisZ));
                            created.Add(tile);
                        }
                }
            }
            return created;
        }
    }
}
