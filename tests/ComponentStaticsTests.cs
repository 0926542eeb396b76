/*
 * Exercises the component statistics code against an example model loaded from text. It covers the
 * Excel writers' sheet layout and unit conversion, and a half-edge structure that turns crossing,
 * touching and overlapping lines into closed regions. It also covers the polygon helpers (area,
 * containment, clipping, offset) and the selection filters, comparers and face and loop
 * extensions. Model-based tests open their own document through Open. The Excel tests write into a
 * folder path from Temp that is unique per call.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using ComponentStatics;
using FaceGenElement;
using OfficeOpenXml;
using Xunit;

public class ComponentStaticsTests
{
    // the caller's part: the example's model opened by the host stand-in
    private static Document Open()
    {
        // Walks up from the test binaries' folder until some parent holds 010_ComponentStatics; if
        // none does, Path.GetDirectoryName reaches null at the root and Path.Combine throws.
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "010_ComponentStatics"))) dir = Path.GetDirectoryName(dir);
        return RevitHost.ModelFile.Load(Path.Combine(dir, "010_ComponentStatics", "example", "model.txt"), new Autodesk.Revit.ApplicationServices.Application());
    }

    /// <summary>
    /// Elements 10 and 11 are walls and 20 and 21 floors in the example model, as the sheet
    /// contents below show.
    /// </summary>
    private static Element E(Document doc, int id) => doc.GetElement(new ElementId(id));
    private static XYZ P(double x, double y) => new XYZ(x, y, 0);
    /// <summary>
    /// Corners run counterclockwise when x0 &lt; x1 and y0 &lt; y1, which getareabypoints reports
    /// as a positive area.
    /// </summary>
    private static List<XYZ> Square(double x0, double y0, double x1, double y1) => new List<XYZ> { P(x0, y0), P(x1, y0), P(x1, y1), P(x0, y1) };
    /// <summary>
    /// Only builds the path; the trailing separator lets GetFileInfo treat it as a folder to put
    /// the file name in.
    /// </summary>
    private static string Temp() => Path.Combine(Path.GetTempPath(), "ComponentStaticsTests", Guid.NewGuid().ToString("N")) + Path.DirectorySeparatorChar;

    [Fact]
    public void WriteExcel_OneSheetPerCategoryWithLevelsAndTotals()
    {
        Document doc = Open();
        var volumes = new[] { 10, 11, 20, 21 }.Select(id => E(doc, id)).ToDictionary(e => e, e => e.GetSolid().Volume);
        string dir = Temp();
        FileInfo all = ExcelWay.GetFileInfo(dir, "all"), floors = ExcelWay.GetFileInfo(dir, "floors");
        // WriteExcel0 splits the elements by category into the sheets Walls then Floors;
        // WriteExcel1 writes the floors alone onto one sheet.
        ExcelWay.WriteExcel0(all, volumes, "Volume", "Sum");
        ExcelWay.WriteExcel1(floors, volumes.Where(kv => kv.Key is Floor).ToDictionary(kv => kv.Key, kv => kv.Value), "Floor", "Volume", "Sum");
        using (var p = new ExcelPackage(all))
        {
            Assert.Equal(new[] { "Walls", "Floors" }, p.Workbook.Worksheets.Select(w => w.Name));
            ExcelWorksheet walls = p.Workbook.Worksheets["Walls"];
            // Row 3 is the second data row, wall 11: its level in column 3, its volume in column 4
            // and 90 in column 6.
            Assert.Equal("11", Convert.ToString(walls.Cells[3, 1].Value));
            Assert.Equal("Level 1", walls.Cells[3, 3].Value);
            Assert.Equal(40.0, (double)walls.Cells[3, 4].Value, 6);
            Assert.Equal(90.0, (double)walls.Cells[3, 6].Value, 6);
        }
        using (var p = new ExcelPackage(floors))
        {
            ExcelWorksheet ws = p.Workbook.Worksheets.Single();
            // The floor-only layout adds a Thickness column at 6, so the figure compared as 150
            // moves to column 8.
            Assert.Equal("Thickness", ws.Cells[1, 6].Value);
            Assert.Equal(1.0, (double)ws.Cells[3, 6].Value);
            Assert.Equal(150.0, (double)ws.Cells[3, 8].Value, 6);
        }
        // an element without the level parameter: its level cell is left empty
        var noLevel = new Dictionary<Element, double> { { E(doc, 10), 1 }, { E(doc, 31), 1 } };
        // Element 31 has no level parameter and is the only element that does not go to Walls, so
        // the one other sheet's row 2 is 31's row, with a null level cell.
        FileInfo none = ExcelWay.GetFileInfo(dir, "none"), none1 = ExcelWay.GetFileInfo(dir, "none1");
        ExcelWay.WriteExcel0(none, noLevel, "Volume", "Sum");
        ExcelWay.WriteExcel1(none1, noLevel, "Wall", "Volume", "Sum");
        // Single with the predicate also checks that each workbook has exactly one sheet besides
        // Walls.
        foreach (FileInfo f in new[] { none, none1 })
            using (var p = new ExcelPackage(f))
                Assert.Null(p.Workbook.Worksheets.Single(w => w.Name != "Walls").Cells[2, 3].Value);
    }

    [Fact]
    public void WriteExcelMuban_SquareMetresAndHeightOnTop()
    {
        Document doc = Open();
        // Areas are in square feet and heights in feet: 107.639 sq ft is 10 m², 10.7639 is 1 m²,
        // and 3.28084 ft is 1 m, shown as "Height:1".
        var areas = new Dictionary<Element, double> { { E(doc, 10), 107.639 }, { E(doc, 20), 10.7639 } };
        var heights = new Dictionary<Element, double> { { E(doc, 10), 3.28084 } };
        FileInfo f = ExcelWay.GetFileInfo(Temp(), "muban");
        ExcelWay.WriteExcelMuban0(f, areas, heights, "Area", "Height", "Formwork");
        using (var p = new ExcelPackage(f))
        {
            ExcelWorksheet walls = p.Workbook.Worksheets["Walls"], fl = p.Workbook.Worksheets["Floors"];
            Assert.Equal(10.0, (double)walls.Cells[8, 4].Value, 6);
            Assert.Equal(" : Generic - 200mm", walls.Cells[8, 2].Value);
            Assert.Equal("Height:1", walls.Cells[1, 2].Value);
            // The Formwork header in F1 carries the value written in E8.
            Assert.Equal("Formwork:" + walls.Cells[8, 5].Value, walls.Cells[1, 6].Value);
            Assert.Equal(1.0, (double)fl.Cells[8, 4].Value, 6);
            // Floor 20 has no entry in heights, so its column 5 is 0.
            Assert.Equal(0, Convert.ToInt32(fl.Cells[8, 5].Value));
        }
        // the sheet-named layout gives the same height and M3 total
        FileInfo f1 = ExcelWay.GetFileInfo(Temp(), "muban1");
        ExcelWay.WriteExcelMuban1(f1, areas, heights, "Wall", "Area", "Height", "Formwork");
        using (var p = new ExcelPackage(f1))
        {
            ExcelWorksheet walls = p.Workbook.Worksheets["Walls"];
            Assert.Equal("Height:1", walls.Cells[1, 2].Value);
            // F8 is compared to three decimals only.
            Assert.Equal(10.093, (double)walls.Cells[8, 6].Value, 3);
        }
    }

    /// <summary>
    /// Every four numbers in c make one line (x0, y0, x1, y1); trailing numbers short of four are
    /// dropped by the integer division. Line i is keyed to ElementId 40 + i.
    /// </summary>
    private static List<List<XYZ>> Regions(out List<XYZ> outer, params double[] c)
    {
        var lines = Enumerable.Range(0, c.Length / 4).Select(i => Line.CreateBound(P(c[4 * i], c[4 * i + 1]), P(c[4 * i + 2], c[4 * i + 3]))).ToList();
        BLLGeoDCEL dcel = BLLGeoDCEL.getDCEL(lines, lines.ToDictionary(l => l, l => new ElementId(lines.IndexOf(l) + 40)));
        // The structure is cleaned before its regions are read.
        dcel.cleanDecl();
        return dcel.getAllRegions(out outer);
    }

    [Fact]
    public void Dcel_ClosedRegionsAndOuterBoundary_FromCrossingTouchingAndOverlappingLines()
    {
        // a square whose bottom is two overlapping pieces, cut by a line crossing it (ends outside)
        var crossing = Regions(out List<XYZ> outer, 1, 1, 7, 1, 5, 1, 11, 1, 11, 1, 11, 11, 11, 11, 1, 11, 1, 11, 1, 1, 6, -1, 6, 13);
        // The 10 × 10 square from 1 to 11 is cut at x = 6 into two 5 × 10 halves of 50, and the
        // whole square of 100 is returned as a region too.
        Assert.Equal(new[] { 50.0, 50.0, 100.0 }, crossing.Select(r => Math.Round(BLLGeoTools.getareabypoints(r), 6)).OrderBy(a => a));
        Assert.Equal(100.0, BLLGeoTools.getareabypoints(outer), 6);
        // The crossing line's ends at y = −1 and y = 13 stay out of the outer boundary.
        Assert.DoesNotContain(outer, p => p.Y < 1 || p.Y > 11);
        // the same with a corner at the origin, cut by a line that only touches top and bottom
        var touching = Regions(out outer, 0, 0, 10, 0, 10, 0, 10, 10, 10, 10, 0, 10, 0, 10, 0, 0, 5, 0, 5, 10);
        Assert.Equal(3, touching.Count);
        Assert.Contains(touching, r => r.Count == 4 && Math.Abs(BLLGeoTools.getareabypoints(r) - 50) < 1e-6 && r.Any(p => p.IsAlmostEqualTo(P(0, 10))));
        // Four corners plus the two points (5, 0) and (5, 10) where the cutting line touches the
        // edges.
        Assert.Equal(6, outer.Count);
    }

    [Fact]
    public void GeoTools_AreaPointInPolygonClippingOffsetThroughLine()
    {
        List<XYZ> sq = Square(0, 0, 10, 10);
        Assert.Equal(100.0, BLLGeoTools.getareabypoints(sq), 6);
        // The area is signed: reversing the vertex order gives −100.
        Assert.Equal(-100.0, BLLGeoTools.getareabypoints(Enumerable.Reverse(sq).ToList()), 6);
        // IsInPolygon gives 1 inside, 0 outside and −1 on the edge; (10, 4) lies on the right
        // side.
        Assert.Equal(new[] { 1, 0, -1 }, new[] { P(5, 5), P(12, 5), P(10, 4) }.Select(p => BLLGeoTools.IsInPolygon(p, sq)));
        // the square less a smaller one inside: an outer ring and a hole
        var holed = BLLGeoTools.getintersectionregion(new List<List<XYZ>> { sq }, Square(3, 3, 7, 7));
        // The 4 × 4 hole comes back reversed, hence −16.
        Assert.Equal(new[] { -16.0, 100.0 }, holed.Select(r => Math.Round(BLLGeoTools.getareabypoints(r), 6)).OrderBy(a => a));
        // a subject ring equal to the clip is dropped
        Assert.Empty(BLLGeoTools.getintersectionregion(new List<List<XYZ>> { Square(3, 3, 7, 7) }, Square(3, 3, 7, 7)));
        // The single-ring overload returns the overlap, 5 × 5 = 25.
        Assert.Equal(25.0, BLLGeoTools.getareabypoints(BLLGeoTools.getintersectionregion(sq, Square(5, 5, 15, 15)).Single()), 6);
        // An argument of 0.5 × 30480 moves each side out by 0.5: 11 × 11 = 121.
        Assert.Equal(121.0, BLLGeoTools.getareabypoints(BLLGeoTools.createoffset(sq, 0.5 * 30480)), 6);
        // the first line crossing the probe that is not shorter than 0.2
        var lines = new List<Line> { Line.CreateBound(P(2, 0), P(2, 0.1)), Line.CreateBound(P(8, -1), P(8, 1)), Line.CreateBound(P(4, -1), P(4, 1)) };
        // The 0.1 line at x = 2 is too short, and the line at x = 8 wins over x = 4 by list order,
        // not by distance.
        Assert.Same(lines[1], BLLGeoTools.getthroughline(lines, P(0, 0), XYZ.BasisX, 20));
        // No line reaches y = 5, so the result is null.
        Assert.Null(BLLGeoTools.getthroughline(lines, P(0, 5), XYZ.BasisX, 20));
    }

    [Fact]
    public void FiltersComparersAndFaceHelpers()
    {
        Document doc = Open();
        var filter = new StructuralSelectionFilter();
        // Only 10, 20 and 30 pass the structural filter.
        Assert.Equal(new[] { true, false, true, false, true, false }, new[] { 10, 11, 20, 21, 30, 31 }.Select(id => filter.AllowElement(E(doc, id))));
        Assert.Equal(new[] { true, true, false }, new[] { 31, 32, 10 }.Select(id => new DimensionSelectFilter().AllowElement(E(doc, id))));
        // an element with no solid
        Assert.Null(E(doc, 30).GetSolids(ViewDetailLevel.Fine));
        Assert.Null(E(doc, 30).GetSolid());
        List<PlanarFace> faces = E(doc, 10).GetSolid().GetAllPlanarFaces();
        Assert.Equal(6, faces.Count);
        PlanarFace bottom = faces.Single(f => f.GetNormal().Z < -0.5);
        // The bottom face has one loop, which keeps its 4 sides and runs counterclockwise about
        // +Z.
        CurveLoop loop = bottom.GetLoops().Single().RemoveShortCurves();
        Assert.Equal(4, loop.Count());
        Assert.True(loop.IsCounterclockwise(XYZ.BasisZ));
        // a loop whose bottom edge is two aligned lines comes back unchanged
        XYZ[] c = { P(0, 0), P(5, 0), P(10, 0), P(10, 10), P(0, 10) };
        // Collinear neighbours are not merged: all 5 start points come back in order, and the loop
        // stays closed.
        CurveLoop split = CurveLoop.Create(c.Select((p, k) => (Curve)Line.CreateBound(p, c[(k + 1) % 5])).ToList()).RemoveShortCurves();
        Assert.Equal(c.Select(p => p.ToString()), split.Select(cv => cv.GetEndPoint(0).ToString()));
        Assert.False(split.IsOpen());
        // the clockwise angle from the first vector to the second about the view normal
        double a30 = Math.PI / 6;
        // Angles are measured clockwise about +Z: −30° gives π/6 and +30° gives 2π − π/6; Z to −Z
        // gives π. Rounding to 9 places absorbs floating error.
        Assert.Equal(new[] { 0, Math.PI, a30, 2 * Math.PI - a30, Math.PI }.Select(a => Math.Round(a, 9)), new[] { XYZ.BasisX, -XYZ.BasisX, new XYZ(Math.Cos(a30), -Math.Sin(a30), 0), new XYZ(Math.Cos(a30), Math.Sin(a30), 0) }
            .Select(v => XYZ.BasisX.GetAngle(v, XYZ.BasisZ)).Append(XYZ.BasisZ.GetAngle(-XYZ.BasisZ, XYZ.BasisZ)).Select(a => Math.Round(a, 9)));
        // A vector out of the plane of the two axes gets Quartile.None.
        Assert.Equal(new[] { Quartile.Up_Right, Quartile.Left, Quartile.None }, new[] { new XYZ(1, 1, 0), new XYZ(-1, 0, 0), XYZ.BasisZ }.Select(v => v.Getquartile(XYZ.BasisX, XYZ.BasisY)).ToArray());
        // The line comparer ignores direction.
        Assert.True(new SameLineCompare().Equals(Line.CreateBound(P(0, 0), P(1, 1)), Line.CreateBound(P(1, 1), P(0, 0))));
        // The loop comparer ignores which vertex a ring starts at.
        Assert.True(new RegionLoopEqCompare().Equals(Square(0, 0, 1, 1), new List<XYZ> { P(1, 1), P(0, 1), P(0, 0), P(1, 0) }));
        // Two empty loops do not compare equal.
        Assert.False(new RegionLoopEqCompare().Equals(new List<XYZ>(), new List<XYZ>()));
    }
}
