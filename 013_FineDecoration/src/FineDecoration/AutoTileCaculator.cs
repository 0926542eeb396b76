using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// 自动排砖计算: the face, start point and directions of a family tile layout, with the tile
    /// size and gap in feet.
    /// </summary>
    class AutoTileCaculator
    {
        public AutoTileCaculator(AutoPolygonCurveCaculator polygonCaculator, TileUIOptions options)
        {
            PolygonCaculator = polygonCaculator;
            NewTileU = options.GetFeetU();
            NewTileV = options.GetFeetV();
            Gap = options.GetFeetGap();
        }

        public AutoPolygonCurveCaculator PolygonCaculator { get; }
        public double NewTileU { get; }
        public double NewTileV { get; }
        public double Gap { get; }
    }

    /// <summary>
    /// 多边形计算: a face profile with the start point and directions its optimiser chose.
    /// </summary>
    class AutoPolygonCurveCaculator
    {
        private readonly CrossPointOptimizer optimizer;

        public AutoPolygonCurveCaculator(List<List<XYZ>> faceProfileList, CrossPointOptimizer optimizer)
        {
            FaceProfileList = faceProfileList;
            this.optimizer = optimizer;
        }

        public List<List<XYZ>> FaceProfileList { get; }
        public XYZ OptmizeUVec => optimizer.UVec;
        public XYZ OptmizedVVec => optimizer.VVec;

        public XYZ GetStartPoint() => optimizer.GetOptimizedPoint();
    }

    /// <summary>
    /// 几何计算: whether a family tile can stand at a point.
    /// </summary>
    class GeometryCaculator
    {
        private readonly Document doc;
        private readonly TileInsOptDatas dataParas;

        public GeometryCaculator(Document doc, TileInsOptDatas dataParas)
        {
            this.doc = doc;
            this.dataParas = dataParas;
        }

        /// <summary>The directions span a plane (they are neither null nor parallel).</summary>
        public bool TryCreateInsGeometry(XYZ insertPoint, XYZ xVec, XYZ yVec) =>
            insertPoint != null && xVec != null && yVec != null && xVec.CrossProduct(yVec).GetLength() > 1e-9;
    }
}
