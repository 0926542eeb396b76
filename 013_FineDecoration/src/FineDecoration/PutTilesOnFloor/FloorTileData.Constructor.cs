/*
 * Passes a tile's index, insert point, two axes and u by v size to its base.
 */
using Autodesk.Revit.DB;

namespace FineDecoration.PutTilesOnFloor
{
    partial class FloorTileData
    {
        public FloorTileData(int index, XYZ insertPoint, XYZ xVec, XYZ yVec, double u, double v)
            : base(index, insertPoint, xVec, yVec, u, v)
        {
        }
    }
}
