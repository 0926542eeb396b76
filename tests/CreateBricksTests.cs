using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using CreateBricks;
using EvroVik.ClipperLib;
using SourceGrid;
using Xunit;

public class CreateBricksTests
{
    // bricks 240 × 115 × 53 mm, 10 mm joints, in the profiles' units (100 a millimetre)
    private static MidBrickInfo Mid() => new MidBrickInfo(24000, 11500, 5300, 1000, 0, 1000, 0, 0, 0) { Name = "M", midBrickHeight = 5300, fullRowHeight = 6300 };

    private static List<List<IntPoint>> Rect(long x0, long y0, long x1, long y1) =>
        new List<List<IntPoint>> { new List<IntPoint> { new IntPoint(x0, y0), new IntPoint(x1, y0), new IntPoint(x1, y1), new IntPoint(x0, y1) } };

    // a wall face 2400 × 600 mm in its elevation (X along, Z up, feet), with or without a joint (at 1200 mm unless given)
    private static List<List<List<IntPoint>>> Profiles(bool joint, double at = 1200)
    {
        var face = new List<List<XYZ>> { new List<XYZ> { XYZ.Zero, new XYZ(2400 / 304.8, 0, 0), new XYZ(2400 / 304.8, 0, 600 / 304.8), new XYZ(0, 0, 600 / 304.8) } };
        var joins = joint ? new List<JoinData> { new JoinData(new XYZ(at / 304.8, 0, 0), 24000, true) } : new List<JoinData>();
        return new ProfileMgr(new List<List<List<XYZ>>> { face }, new List<long>(), joins, Mid()).GetWallProflies();
    }

    [Fact]
    public void WallProfiles_CutJointOpeningAndSplitIntoCourseBands()
    {
        var whole = Profiles(false);
        // 600 mm: 9 rows of 53 + 10 mm and a 33 mm course on top
        Assert.Equal(19, whole.Count);
        Assert.All(whole, p => Assert.Equal(240000, p[0].Max(pt => pt.X) - p[0].Min(pt => pt.X)));
        Assert.Equal(new long[] { 0, 5300 }, whole.Take(2).Select(p => p[0].Min(pt => pt.Y)));
        var cut = Profiles(true);
        Assert.Equal(38, cut.Count);
        // the 240 mm opening at the joint is left out on both sides of it
        Assert.All(cut, p => Assert.True(p[0].Max(pt => pt.X) <= 108000 || p[0].Min(pt => pt.X) >= 132000));
        // a joint at the wall's end takes its half of the opening out of the wall and adds nothing outside it
        Assert.All(Profiles(true, 0), p => Assert.True(p[0].Min(pt => pt.X) >= 12000));
    }

    [Fact]
    public void Courses_FillRegionWithBricksClippedToIt()
    {
        // a joint 100 mm left of the course: a 20 mm end piece, whole bricks, the rest; each outline starts where the last ends
        var joint = new List<SJData> { new SJData(new JoinData(XYZ.Zero, 0, true)) { X = -10000 } };
        var even = new MidSRegion(Rect(0, 6300, 100000, 11600), Mid()) { LeftX = 0, RightX = 100000, SjDataList = joint }.createBrickList();
        Assert.Equal(new long[] { 0, 2000, 2000, 26000, 26000, 50000, 50000, 74000, 74000, 98000, 98000, 100000 }, even.SelectMany(b => new[] { b.Points.Min(pt => pt.X), b.Points.Max(pt => pt.X) }));
        Assert.Equal(GeoBrick.EType.Type4, even.Last().Type);
        Assert.Equal(2000, even.Last().CutLength);
        // the next course starts half a brick in: its first brick is cut to the region
        var odd = new MidSRegion(Rect(12000, 12600, 100000, 17900), Mid()) { LeftX = 0, RightX = 100000, SjDataList = new List<SJData>() }.createBrickList();
        Assert.Equal(12000, odd.First(b => b.Points.Count > 0).Points.Min(pt => pt.X));
        Assert.All(odd.SelectMany(b => b.Points), pt => Assert.InRange(pt.X, 12000, 100000));
        // a course laid from 10 mm in, with a joint 10 mm past its first brick, ends
        var late = new MidSRegion(Rect(12000, 12600, 100000, 17900), Mid()) { LeftX = 1000, RightX = 100000, SjDataList = new List<SJData> { new SJData(new JoinData(XYZ.Zero, 0, true)) { X = 26000 } } };
        Assert.True(System.Threading.Tasks.Task.Run(() => late.createBrickList()).Wait(10000));
        // the bottom region lays its bricks in the rows up to one brick height
        var down = new DownSRegion(Rect(0, 0, 60000, 10600), new DownBrickInfo(24000, 11500, 5300, 1000, 0, 1000, 0, 0, 0) { Name = "D" }) { LeftX = 0, RightX = 60000 }.createBrickList();
        Assert.Equal(Enumerable.Range(0, 8), down.Select(b => b.Num));
        Assert.All(down.SelectMany(b => b.Points), pt => Assert.True(pt.X <= 60000 && pt.Y <= 10600));
        Assert.Equal(new long[] { 0, 0, 0, 0, 5300, 5300, 5300, 5300 }, down.Select(b => b.Points.Min(pt => pt.Y)));
    }

    [Fact]
    public void Courses_RegionTooShortForOneBrickGetsOneCutBrick()
    {
        var bricks = new MidSRegion(Rect(0, 6300, 10000, 11600), Mid()) { LeftX = 0, RightX = 10000, SjDataList = new List<SJData>() }.createBrickList();
        Assert.Single(bricks);
        Assert.Equal(GeoBrick.EType.Type4, bricks[0].Type);
        Assert.Equal(10000, bricks[0].CutLength);
    }

    [Fact]
    public void BrickMatrix_OneBrickPerJoinUnitElseTheRegionsRectangle()
    {
        var laid = new MidSRegion(Rect(0, 6300, 50000, 11600), Mid()) { LeftX = 0, RightX = 50000, SjDataList = new List<SJData>() };
        var bottom = new MidSRegion(Rect(0, 0, 50000, 5300), Mid()) { LeftX = 0, RightX = 50000, SjDataList = new List<SJData>() };
        var matrix = new CreateMidBricksMgr { SRegionMatrix = new List<List<SRegion>> { new List<SRegion> { laid }, new List<SRegion> { bottom } } }.createBrickMatrix();
        Assert.Equal(3, matrix[0].Count);
        var rect = Assert.Single(matrix[1]);
        Assert.Equal(50000, rect.Length);
        Assert.Equal(5300, rect.Height);
        Assert.Equal("YJDownStandardH0H0X0X530.JG", rect.Std);
        // a brick rests on the one below only when it is Bottom or Right and that one Top or Left
        var square = new List<IntPoint> { new IntPoint(0, 0), new IntPoint(24000, 0), new IntPoint(24000, 5300), new IntPoint(0, 5300) };
        var top = new GeoBrick(new BrickType(ConstructionPart.Top, ChildType.Standard, ComponentType.H0, ComponentType.H0, CreateBricks.Orientation.FACE), square);
        Assert.True(new GeoBrick(new BrickType(ConstructionPart.Bottom, ChildType.Standard, ComponentType.H0, ComponentType.H0, CreateBricks.Orientation.FACE), square).isOverLap(top));
        Assert.False(new GeoBrick(new BrickType(ConstructionPart.Mid, ChildType.Standard, ComponentType.H0, ComponentType.H0, CreateBricks.Orientation.FACE), square).isOverLap(top));
    }

    [Fact]
    public void ModifyYList_MergesLevelsCloserThanMergeDistance()
    {
        var mgr = new DownRegionMgr(new List<JoinData>(), new List<IntPoint>(), new List<List<IntPoint>>(), new DownBrickInfo(24000, 11500, 5300, 0, 0, 0, 0, 0, 0))
        { YList = new List<long> { 0, 6300, 6500, 12600 } };
        mgr.modifyYList();
        Assert.Equal(new long[] { 0, 6500, 6500, 12600 }, mgr.YList);
    }

    [Fact]
    public void BrickPlan_GroupsByStandardCode_AndGridRowsCopyAndDelete()
    {
        var bricks = new MidSRegion(Rect(0, 6300, 60000, 11600), Mid()) { LeftX = 0, RightX = 60000, SjDataList = new List<SJData>() }.createBrickList();
        var plan = bricks.Select((b, i) => new { Key = "Y1_L_" + i, b }).ToDictionary(p => p.Key, p => p.b);
        var data = new PreDataControl(plan);
        Assert.Equal(new[] { "L_" + bricks[0].Std }, data.StdToKeys.Keys);
        Assert.Equal(3, data.StdToKeys["L_" + bricks[0].Std].Count);

        var sin = new PreSinPaintControl();
        sin.m_RsBarGrid.Redim(2, 9);
        for (int r = 0; r < 2; r++)
            for (int c = 0; c < 9; c++)
                sin.m_RsBarGrid[r, c] = new SourceGrid.Cells.Cell("r" + r + "c" + c);
        var menu = new RightClickMenuEvent { PreSinPaintControl = sin };
        menu.OnMouseUp(new CellContext(sin.m_RsBarGrid, new Position(0, 0)), new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
        sin.m_RsBarGrid.ContextMenu.MenuItems[1].PerformClick();
        Assert.Equal(3, sin.m_RsBarGrid.RowsCount);
        Assert.Equal("r0c8", sin.m_RsBarGrid[2, 8].Value);
        sin.m_RsBarGrid.ContextMenu.MenuItems[0].PerformClick();
        Assert.Equal(new object[] { "r1c0", "r0c0" }, new[] { sin.m_RsBarGrid[0, 0].Value, sin.m_RsBarGrid[1, 0].Value });

        var paint = new PreStdPaintControl { System001Grid = sin.m_RsBarGrid };
        new RowClickEvent { PreControl = paint }.OnDoubleClick(new CellContext(sin.m_RsBarGrid, new Position(1, 3)), System.EventArgs.Empty);
        Assert.Equal(new[] { 1 }, paint.System001Grid.Selection.GetSelectionRegion().GetRowsIndex());
        // refreshing the grid again keeps its one hidden key column
        paint.m_PreInitial.grid.Redim(2, 16);
        paint.refreshGrid();
        paint.refreshGrid();
        Assert.Equal(17, paint.m_PreInitial.grid.ColumnsCount);
    }
}

public class CreateBricksPreviewTests
{
    private static string Data(string name) => TestData.File("011", name);

    [Fact]
    public void LayBricks_DrawsRegionsDimensionAndLabelsInDraftingView()
    {
        var uiapp = RevitHost.Program.Open(Data("wall.txt"), Data("picks.txt"));
        var result = RevitHost.Program.Execute(new CreateBricksExample.CmdLayBricks(), uiapp, out string message);
        Assert.True(result == Autodesk.Revit.UI.Result.Succeeded, message);
        var doc = uiapp.ActiveUIDocument.Document;
        var regions = new FilteredElementCollector(doc, new ElementId(30)).OfClass(typeof(FilledRegion)).Cast<FilledRegion>().ToList();
        Assert.Equal(92, regions.Count);
        // each region has its own type with the brick pattern, and its colour in the view
        Assert.All(regions, r => Assert.Equal(32, ((FilledRegionType)doc.GetElement(r.GetTypeId())).BackgroundPatternId.IntegerValue));
        Assert.NotNull(((Autodesk.Revit.DB.View)doc.GetElement(new ElementId(30))).GetElementOverrides(regions[0].Id).ProjectionFillColor);
        Assert.Equal(2, new FilteredElementCollector(doc).OfClass(typeof(Dimension)).GetElementCount());
        // the dimension measures the brick's height, 53 mm
        Assert.All(new FilteredElementCollector(doc).OfClass(typeof(Dimension)).Cast<Dimension>(), d => Assert.Equal(53 / 304.8, d.Value.Value, 6));
        var notes = new FilteredElementCollector(doc, new ElementId(30)).OfClass(typeof(TextNote)).Cast<TextNote>().Select(n => n.Text).ToList();
        Assert.Contains(notes, n => n.EndsWith("m²") && n.StartsWith("0."));
        // the cut bricks' sizes with their counts (the 20 mm end pieces at the joint), then the total
        Assert.Contains(notes, n => n.StartsWith("0.08(4)\n"));
        Assert.Contains("8.6(20)", notes);
    }
}
