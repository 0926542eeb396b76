/*
 * Runs FineDecoration commands through the add-in manifest and checks the documents they leave.
 * Each test loads a model description into RevitHost with a scripted list of picks. Run copies
 * BedCourseSetting.xml next to the binaries before each command, overwriting an earlier copy, so
 * every command starts from the data's settings; one test reads that copy back after the command
 * has written it.
 */
using System;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Xunit;

public class FineDecorationTests
{
    private static readonly string Data = TestData.File("013");

    // the model opened by the host stand-in with the picks, the command found through the add-in's manifest
    private static Result Run(string model, string command, out Document doc, params string[] picks)
    {
        // Each pick string becomes one line of a temp file given to RevitHost.Program.Open.
        string picksFile = Path.GetTempFileName();
        File.WriteAllLines(picksFile, picks);
        UIApplication uiapp = RevitHost.Program.Open(Path.Combine(Data, model), picksFile);
        doc = uiapp.ActiveUIDocument.Document;
        File.Copy(Path.Combine(Data, "BedCourseSetting.xml"), Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BedCourseSetting.xml"), true);
        return RevitHost.Program.Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FineDecoration.addin"), command, uiapp, out string message);
    }

    /// <summary>
    /// Ids are sorted so the assertions do not depend on the collector's order.
    /// </summary>
    private static int[] Ids<T>(Document doc) where T : Element =>
        new FilteredElementCollector(doc).OfClass(typeof(T)).Select(e => e.Id.IntegerValue).OrderBy(i => i).ToArray();

    [Fact]
    public void CleanLines_DeletesPickedRegionLinesOnly()
    {
        Assert.Equal(Result.Succeeded, Run("regions.txt", "CmdCleanLines", out Document doc, "element 101", "element 106", "element 105", "end"));
        // Of the picks, 101 and 105 are gone while 106 stays.
        Assert.Equal(new[] { 99, 102, 103, 104, 106, 107, 108, 109, 110 }, Ids<CurveElement>(doc));
    }

    [Fact]
    public void MakeLineRegionByRoom_DrawsEveryLoopInRegionLineStyle()
    {
        Assert.Equal(Result.Succeeded, Run("room.txt", "CmdMakeLineRegionByRoom", out Document doc, "element 20 at 4 4 0"));
        var curves = new FilteredElementCollector(doc).OfClass(typeof(ModelCurve)).Cast<ModelCurve>().ToList();
        // the outer loop's four sides and the column's four
        Assert.Equal(8, curves.Count);
        Assert.All(curves, c => Assert.Equal("GLS地砖区域线", c.LineStyle.Name));
        // The four curves starting between x = 6 and x = 10 form the column's loop.
        Assert.Equal(4, curves.Count(c => c.GeometryCurve.GetEndPoint(0).X > 6 && c.GeometryCurve.GetEndPoint(0).X < 10));
        // room.txt linked twice, its room picked through the second link (moved 100 ft along x, turned a quarter turn)
        Assert.Equal(Result.Succeeded, Run("linked-room.txt", "CmdMakeLineRegionByRoom", out doc, "linked 51 20 at 96 4 0"));
        var ends = new FilteredElementCollector(doc).OfClass(typeof(ModelCurve)).Cast<ModelCurve>().Select(c => c.GeometryCurve.GetEndPoint(0)).ToList();
        Assert.Equal(8, ends.Count);
        Assert.Contains(ends, p => p.IsAlmostEqualTo(new XYZ(88, 16, 0)));
        Assert.Contains(ends, p => p.IsAlmostEqualTo(new XYZ(93, 9, 0)));
    }

    [Fact]
    public void CreatBedCourseByRegion_FloorOnPointsLoopWithReferenceLayers()
    {
        Assert.Equal(Result.Succeeded, Run("regions.txt", "CmdCreatBedCourseByRegion", out Document doc, "point 13 3 0", "element 41"));
        // The new floor has the highest id.
        Floor floor = (Floor)doc.GetElement(new ElementId(Ids<Floor>(doc).Last()));
        Assert.Equal("垫层A", floor.Name);
        // the square inside the right half, the innermost loop holding the point, not the half or the whole
        BoundingBoxXYZ box = floor.get_BoundingBox(null);
        // The box spans 12 to 14 by 2 to 4, the 2 × 2 square holding (13, 3), and runs 0.3 ft down
        // from 0.
        Assert.True(box.Min.IsAlmostEqualTo(new XYZ(12, 2, -0.3)) && box.Max.IsAlmostEqualTo(new XYZ(14, 4, 0)));
        // Layers are found through their 区域ID parameter pointing at the floor and ordered by 垫层位置.
        var layers = new FilteredElementCollector(doc).OfClass(typeof(Element)).Where(e => e.LookupParameter("区域ID")?.AsElementId() == floor.Id).ToList();
        Assert.Equal(new[] { "素土", "混凝土" }, layers.OrderBy(e => e.LookupParameter("垫层位置").AsInteger()).Select(e => e.LookupParameter("材质名称").AsString()));
        string setting = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "BedCourseSetting.xml"));
        Assert.Contains("material=\"" + floor.Id.IntegerValue + "\"", setting);
    }

    [Fact]
    public void CreatBedCourseByRegion_NoLoopHoldsPoint_FailsAndCreatesNothing()
    {
        // beside the loose end, outside every loop
        Assert.Equal(Result.Failed, Run("regions.txt", "CmdCreatBedCourseByRegion", out Document doc, "point 22 5 0", "element 41"));
        // Only the model's existing floor 41 remains.
        Assert.Equal(new[] { 41 }, Ids<Floor>(doc));
    }
}
