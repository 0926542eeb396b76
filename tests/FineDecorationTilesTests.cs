using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using FineDecoration;
using FineDecoration.PutTilesOnFloor;
using NPOI.XSSF.UserModel;
using Xunit;

public class FineDecorationTilesTests
{
    private static readonly string Data = TestData.File("013", "tiles");

    private static Result Run(string model, string command, out Document doc, params string[] picks) => Run(model, command, "", out doc, picks);

    // the tile setting of the data, with the layout attributes given
    private static Result Run(string model, string command, string layout, out Document doc, params string[] picks)
    {
        string picksFile = Path.GetTempFileName();
        File.WriteAllLines(picksFile, picks);
        UIApplication uiapp = RevitHost.Program.Open(Path.Combine(Data, model), picksFile);
        doc = uiapp.ActiveUIDocument.Document;
        // the bed course setting is read once, by whichever command asks first (an oblique layout does)
        File.Copy(Path.Combine(Data, "..", "BedCourseSetting.xml"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BedCourseSetting.xml"), true);
        DecoTool.SettingPath = Path.GetTempFileName();
        File.WriteAllText(DecoTool.SettingPath, File.ReadAllText(Path.Combine(Data, "TileSetting.xml")).Replace("<TileSetting ", "<TileSetting " + layout + " "));
        return RevitHost.Program.Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FineDecoration.addin"), command, uiapp, out string message);
    }

    private static DirectShape[] Shapes(Document doc, FineComponentType type) => new FilteredElementCollector(doc).OfClass(typeof(DirectShape))
        .Cast<DirectShape>().Where(d => ExtensionDataTool.GetFineTypeValue(d) == type).ToArray();

    private static Solid SolidOf(Element e) => e.get_Geometry(new Options()).OfType<Solid>().Single();

    [Fact]
    public void PutTiles_CutsTilesToLShapedRegionAndFillsTheRestWithGap()
    {
        Assert.Equal(Result.Succeeded, Run("floor.txt", "CmdPutTilesOnRegionVertical", out Document doc));
        DirectShape[] tiles = Shapes(doc, FineComponentType.FloorTile);
        // 4 rows of 4, 4, 2 and 2 tiles (600 mm apart by 6 mm) over the 6 x 6 ft L
        Assert.Equal(12, tiles.Length);
        Assert.All(tiles, t => Assert.Equal("地砖_600x600_灰色瓷砖", t.Name));
        Assert.All(tiles, t => Assert.StartsWith("(", t.LookupParameter("瓷砖轮廓").AsString()));
        // the vertical layout starts a whole tile in the corner
        Assert.Contains(tiles, t => Box(t).Min.IsAlmostEqualTo(XYZ.Zero) && Box(t).Max.IsAlmostEqualTo(new XYZ(600 / 304.8, 600 / 304.8, 20 / 304.8)));
        Assert.Equal(60, SolidOf(tiles[0]).MaterialId.IntegerValue);
        DirectShape gap = Shapes(doc, FineComponentType.FloorTileGap).Single();
        // tiles and gap together cover the 27 sq ft region, 20 mm thick
        double volume = tiles.Sum(t => SolidOf(t).Volume) + SolidOf(gap).Volume;
        Assert.Equal(27 * 20 / 304.8, volume, 3);
        // a tile outline read back in its own axes (first to second point, first to last) is unchanged
        var outline = new List<XYZ> { XYZ.Zero, new XYZ(2, 0, 0), new XYZ(2, 1, 0), new XYZ(0, 1, 0) };
        Assert.True(new TileProfileList(new List<List<XYZ>> { outline }).GetTileProfileList().Single().Zip(outline, (a, b) => a.IsAlmostEqualTo(b)).All(same => same));
    }

    [Fact]
    public void PutTiles_RegionSmallerThanTileGetsOneTileOfItsShape()
    {
        Assert.Equal(Result.Succeeded, Run("small.txt", "CmdPutTilesOnRegionVertical", out Document doc));
        DirectShape tile = Shapes(doc, FineComponentType.FloorTile).Single();
        Assert.Equal(1 * 20 / 304.8, SolidOf(tile).Volume, 6);
        // the tile covers the region: no gap
        Assert.Empty(Shapes(doc, FineComponentType.FloorTileGap));
    }

    private static BoundingBoxXYZ Box(Element e) => SolidOf(e).GetBoundingBox();

    [Fact]
    public void PutTiles_VerticalCentredLeavesAlikeCutTilesAtBothEnds()
    {
        Assert.Equal(Result.Succeeded, Run("floor.txt", "CmdPutTilesOnRegionVertical", "div=\"center\"", out Document doc));
        BoundingBoxXYZ[] boxes = Shapes(doc, FineComponentType.FloorTile).Select(Box).ToArray();
        double left = boxes.Where(b => b.Min.X < 1e-6).Max(b => b.Max.X - b.Min.X);
        double right = boxes.Where(b => b.Max.X > 6 - 1e-6).Max(b => b.Max.X - b.Min.X);
        Assert.Equal(left, right, 6);
        Assert.True(left < 600 / 304.8);
    }

    [Fact]
    public void PutTiles_ObliqueLaysWholeTilesTurned45Degrees()
    {
        // the data's 6 mm gap on this region cuts a piece with two vertices closer than Revit's tolerance
        Assert.Equal(Result.Succeeded, Run("rect.txt", "CmdPutTilesOnRegionVertical", "way=\"oblique\"", out Document doc));
        DirectShape[] tiles = Shapes(doc, FineComponentType.FloorTile);
        double whole = 600 * 600 * 20 / Math.Pow(304.8, 3);
        DirectShape[] wholeTiles = tiles.Where(t => Math.Abs(SolidOf(t).Volume - whole) < whole * 1e-4).ToArray();
        Assert.NotEmpty(wholeTiles);
        Assert.All(tiles, t => Assert.Equal(60, SolidOf(t).MaterialId.IntegerValue));
        // a whole tile turned 45 degrees spans its diagonal across in plan
        Assert.All(wholeTiles, t => Assert.Equal(600 * Math.Sqrt(2) / 304.8, Box(t).Max.X - Box(t).Min.X, 3));
        double volume = tiles.Sum(t => SolidOf(t).Volume) + Shapes(doc, FineComponentType.FloorTileGap).Sum(g => SolidOf(g).Volume);
        Assert.Equal(2400 * 1800 * 20 / Math.Pow(304.8, 3), volume, 3);
    }

    [Fact]
    public void PutTilesComplex_LeavesTheHoleOut()
    {
        Assert.Equal(Result.Succeeded, Run("hole.txt", "PutTilesOnFloorCompelex", out Document doc));
        DirectShape[] tiles = Shapes(doc, FineComponentType.FloorTile);
        Assert.NotEmpty(tiles);
        // tiles and gap cover the 36 sq ft less the 4 sq ft hole
        double volume = tiles.Sum(t => SolidOf(t).Volume) + Shapes(doc, FineComponentType.FloorTileGap).Sum(g => SolidOf(g).Volume);
        Assert.Equal(32 * 20 / 304.8, volume, 3);
    }

    [Fact]
    public void ChangeMaterial_RebuildsPickedTilesInNewMaterialType()
    {
        Assert.Equal(Result.Succeeded, Run("tiled.txt", "CmdChangeMaterial", out Document doc, "element 80", "element 82", "end", "element 61"));
        Assert.Equal(new[] { "地砖_600x600_白色瓷砖", "地砖_600x600_灰色瓷砖", "地砖_600x600_白色瓷砖" },
            new[] { 80, 81, 82 }.Select(i => doc.GetElement(new ElementId(i)).Name).ToArray());
        Solid solid = SolidOf(doc.GetElement(new ElementId(82)));
        Assert.Equal(61, solid.MaterialId.IntegerValue);
        Assert.Equal(2 * 0.03, solid.Volume, 6);
    }

    [Fact]
    public void ExportFloorTiles_WritesLevelRoomAndCountOfEachOutline()
    {
        string file = Path.Combine(Path.GetTempPath(), "floor-tiles-" + Guid.NewGuid() + ".xlsx");
        EventHandler export = (s, e) =>
        {
            UIFloorExcelForm form = Application.OpenForms.OfType<UIFloorExcelForm>().FirstOrDefault();
            if (form == null || File.Exists(file)) return;
            form.ExportToExcel(file);
            form.DialogResult = DialogResult.OK;
        };
        Application.Idle += export;
        try
        {
            Assert.Equal(Result.Succeeded, Run("tiled.txt", "CmdExportFloorTilesToExcel", out Document doc));
        }
        finally { Application.Idle -= export; }
        using (FileStream stream = File.OpenRead(file))
        {
            var sheet = new XSSFWorkbook(stream).GetSheetAt(0);
            var rows = Enumerable.Range(1, sheet.LastRowNum).Select(r => sheet.GetRow(r)).Select(r =>
                r.GetCell(0).StringCellValue + "|" + r.GetCell(1).StringCellValue + "|" + r.GetCell(3).NumericCellValue).ToArray();
            // the two whole tiles share a row; the cut one has its own; the one on Level 2 is above the room
            Assert.Equal(new[] { "Level 1|客厅|2", "Level 1|客厅|1", "Level 2||1" }, rows);
        }
    }
}
