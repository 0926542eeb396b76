using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.IO;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using OfficeOpenXml;
using FineDecoration;
using Xunit;

public class FineDecorationKeelsTests
{
    private const double Mm = 1 / 304.8;

    private static string Keels(string file) => TestData.File("013", "keels", file);

    // runs the command through the add-in's manifest; each form it shows is accepted (OK) as a user would
    private static Result Run(string model, string command, out Document doc, params string[] picks)
    {
        string picksFile = Path.GetTempFileName();
        File.WriteAllLines(picksFile, picks);
        UIApplication uiapp = RevitHost.Program.Open(model, picksFile);
        doc = uiapp.ActiveUIDocument.Document;
        EventHandler accept = (s, e) => { foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList()) f.DialogResult = DialogResult.OK; };
        Application.Idle += accept;
        try { return RevitHost.Program.Run(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "FineDecoration.addin"), command, uiapp, out string message); }
        finally { Application.Idle -= accept; }
    }

    private static int Count(Document doc, string familyName) =>
        new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Count(f => f.Symbol.FamilyName == familyName);

    [Fact]
    public void PutCeilTiles_TilesKeelsAndFittingsOnTheRegion()
    {
        File.Copy(Keels("FamilyRecord.xml"), Path.Combine(Directory.GetCurrentDirectory(), "FamilyRecord.xml"), true);
        Assert.Equal(Result.Succeeded, Run(Keels("ceil.txt"), "PutCeilTiles", out Document doc, File.ReadAllLines(Keels("ceil-picks.txt"))));
        var counts = new[] { "吊顶板", "吊顶主龙骨", "吊顶挂件", "吊顶吊杆", "吊顶副龙骨", "吊顶吊件", "吊顶插件", "吊顶横撑龙骨", "吊顶边龙骨" }.Select(n => Count(doc, n));
        // one minor keel on each of the 3 hanger lines (7 hangers each), one cross keel between the 2 inserts of each line
        Assert.Equal(new[] { 6, 1, 4, 4, 3, 21, 4, 2, 4 }, counts);
    }

    [Fact]
    public void ExportWallKeelsAndCeils_WorkbooksListTheirElements()
    {
        string dir = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        Directory.CreateDirectory(dir);
        File.Copy(Keels("walls.txt"), Path.Combine(dir, "walls.txt"));
        File.Copy(TestData.File("013", "tiles", "arch.txt"), Path.Combine(dir, "arch.txt"));
        Assert.Equal(Result.Succeeded, Run(Path.Combine(dir, "walls.txt"), "CmdExportWallKeelsToExcel", out _));
        Assert.Equal(Result.Succeeded, Run(Path.Combine(dir, "walls.txt"), "CmdExportCeilsToExcel", out _));
        // level, room (of the linked model), type, count, id; the keel without a level stands on the level below it
        Assert.Equal(new[] { "Level 1|客厅|墙面竖龙骨[竖龙骨]|1|301", "Level 2|无|墙面竖龙骨[竖龙骨]|1|302" }, Rows(Path.Combine(dir, "Walls_墙面龙骨清单.xlsx")));
        Assert.Equal(new[] { "Level 1|无|吊顶主龙骨[主龙骨]|1|303" }, Rows(Path.Combine(dir, "Walls_吊顶清单.xlsx")));
    }

    private static string[] Rows(string workbook)
    {
        using (var package = new ExcelPackage(new FileInfo(workbook)))
        {
            var sheet = package.Workbook.Worksheets[1];
            return Enumerable.Range(2, sheet.Dimension.End.Row - 1).Select(r => string.Join("|", Enumerable.Range(1, 5).Select(c => sheet.Cells[r, c].Text))).ToArray();
        }
    }

    // fixing points along a line, in mm from its start
    private static double[] Points(double lengthMm, bool isOffset)
    {
        var keel = new KeelData { LocationLines = new List<Line> { Line.CreateBound(XYZ.Zero, new XYZ(lengthMm * Mm, 0, 0)) } };
        return keel.GetLineConnectionLocList(0, isOffset).Select(p => Math.Round(p.X / Mm, 1)).ToArray();
    }

    [Fact]
    public void KeelFixingPoints_SideDistanceThenSpacingStretchedOnLongLines()
    {
        Assert.Equal(new[] { 200.0, 800.0 }, Points(900, false));
        Assert.Equal(new[] { 200.0, 550.0, 900.0 }, Points(950, true));
        // shorter than two side distances: only the first point
        Assert.Equal(new[] { 200.0 }, Points(300, false));
        // over 1000 mm: four points, the last one 200 mm before the end
        Assert.Equal(new[] { 200.0, 733.3, 1266.7, 1800.0 }, Points(2000, false));
    }

    private static StandardDataObj Row(string kind, string size) =>
        new StandardDataObj(new Dictionary<string, FieldData> { { "类型", new CellString(kind) }, { "规格", new CellString(size) } });

    [Fact]
    public void OrderByFields_LatinLettersFirstThenGroupsKeepOrder()
    {
        // the first row holds a Latin letter, so lettered rows go before the digit ones that would sort first
        var rows = new List<StandardDataObj> { Row("B型", "300"), Row("2号", "600"), Row("A型", "900"), Row("2号", "1200"), Row("A型", "300") };
        var control = new TargetOrderControl(new List<string> { "类型", "规格" }, rows);
        control.OrderByFields();
        var keys = control.TargetObjs.Select(t => t.MapNameToCellDatas["类型"] + "/" + t.MapNameToCellDatas["规格"]);
        Assert.Equal(new[] { "A型/300", "A型/900", "B型/300", "2号/1200", "2号/600" }, keys);
        // the result is that order, not sorted again by the last field
        Assert.Equal(control.TargetObjs, control.GetResult());
        // a third field sorts within the groups of both fields before it: 类型 stays the top level
        rows = new List<StandardDataObj> { Row("A型", "300"), Row("A型", "600"), Row("B型", "300") };
        rows.ForEach(r => r.MapNameToCellDatas.Add("颜色", new CellString("白")));
        control = new TargetOrderControl(new List<string> { "类型", "规格", "颜色" }, rows);
        control.OrderByFields();
        Assert.Equal(new[] { "A型/300", "A型/600", "B型/300" }, control.TargetObjs.Select(t => t.MapNameToCellDatas["类型"] + "/" + t.MapNameToCellDatas["规格"]));
    }

    [Fact]
    public void KeelGridPreview_KeyJoinsSelectedFieldsAndMarksMissing()
    {
        var form = (UIKeelGridPreviewForm)FormatterServices.GetUninitializedObject(typeof(UIKeelGridPreviewForm));
        typeof(UIKeelGridPreviewForm).GetField("selFiledList", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(form, new List<string> { "规格", "颜色", "类型" });
        var key = typeof(UIKeelGridPreviewForm).GetMethod("GetSelectedFieldsKey", BindingFlags.NonPublic | BindingFlags.Instance);
        Assert.Equal("600无主龙骨", key.Invoke(form, new object[] { Row("主龙骨", "600") }));
    }
}
