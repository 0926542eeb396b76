using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration.PutCeils
{
    internal partial class PutCeilTiles
    {
        /// <summary>
        /// Lays the keels over the tiles of the largest face: main keels along its first side,
        /// minor keels across them (set tileHeight + MinorOffset above their hangers' points, as the
        /// data's offset), cross keels along them; all start above the tiles.
        /// </summary>
        private void CreateKeelsOnFace()
        {
            var outline = faceCaculator.GetFaceProfileList().GetOutRegionLines();
            var keelData = uiForm.KeelData;
            var pointStart = outline[0].GetEndPoint(0);
            var mainDir = outline[0].Direction;
            var minorDir = pl.Normal.CrossProduct(mainDir).Normalize();
            var tileHeight = (double)uiForm.NumDown_GL_Height.Value / 304.8;
            // The tiles lie on the plane (no offset): the side keels stand there too.
            var tileUIOptions = new TileUIVerticalOptions(new UITileGeoOptions("", "", (int)uiForm.NumDown_GL_Height.Value, false), new UIGapOptions(false, 0), new UITileLocOptions(0), WayToDiv.Edge);

            var mainKeelCaculator = new MainKeelCaculator(new KeelCaculateData { KeelType = KeelType.Main, Point = pointStart, Dir = mainDir }, outline, keelData.MainSpacing);
            var crossKeelCaculator = new CrossKeelCaculator(new KeelCaculateData { KeelType = KeelType.CrossDir, Point = pointStart, Dir = mainDir }, outline, keelData.CrossSpacing);
            var minorKeelCaculator = new MinorKeelCaculator
            {
                MionrKeelDatas = KeelCaculator.GetKeelLines(new KeelCaculateData { KeelType = KeelType.Minor, Point = pointStart, Dir = minorDir }, keelData.MinorSpacing, outline)
                    .Select(l => new MinorKeelData { KeelData = new KeelData { LocationLines = new List<Line> { l } }, Offset = tileHeight + keelData.MinorOffset }).ToList()
            };
            mainKeelCaculator.CaculateDecDataList();
            crossKeelCaculator.CaculateDecDataList();

            CreateKeels(uiForm, tileUIOptions, pointStart, tileHeight, keelData, GetCeilLevel(pointStart), mainKeelCaculator, minorKeelCaculator, crossKeelCaculator);
        }
    }
}
