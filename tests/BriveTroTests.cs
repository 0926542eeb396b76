/*
 * Runs the BriveTro commands and helper extensions on the example model the host opens, with each
 * test writing its scripted picks to a temporary file. Command tests execute through
 * RevitHost.Program.Execute and then inspect the document: fittings added, connector links,
 * locations and IsModified. Helper tests call the extension methods directly on the model's pipes
 * and wrap their changes in transactions.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using BriveTro;
using BriveTro.RevitMepCurveOperation;
using Xunit;

public class BriveTroTests
{
    // the example's model, opened by the host stand-in with the picks given
    private static UIApplication Open(params string[] picks)
    {
        // Climbs from the test binary's folder until one holds 002_BriveTro; at the root
        // GetDirectoryName returns null and Path.Combine then throws.
        string dir = AppDomain.CurrentDomain.BaseDirectory;
        while (!Directory.Exists(Path.Combine(dir, "002_BriveTro"))) dir = Path.GetDirectoryName(dir);
        // Each argument becomes one line of the picks file; with none given the queue is empty, so
        // any pick the command makes cancels.
        string picksFile = Path.GetTempFileName();
        File.WriteAllLines(picksFile, picks);
        return RevitHost.Program.Open(Path.Combine(dir, "002_BriveTro", "example", "model.txt"), picksFile);
    }

    private static MEPCurve M(Document doc, int id) => (MEPCurve)doc.GetElement(new ElementId(id));
    /// <summary>
    /// Family instances numbered above 42 count as added by the run; the model's own fittings, such
    /// as 32, are numbered below that.
    /// </summary>
    private static List<FamilyInstance> Fittings(Document doc) => new FilteredElementCollector(doc).OfClass(typeof(FamilyInstance)).Cast<FamilyInstance>().Where(f => f.Id.IntegerValue > 42).ToList();

    [Fact]
    public void ConboundTest_ElbowWhereAxesMeet_JoinsNearestEnds()
    {
        // Pipe 10 runs along X at y 0 and pipe 11 along Y at x 10, both at z 9, so their axes meet
        // at (10, 0, 9), where the elbow must sit.
        UIApplication uiapp = Open("element 10 at 7 0 9", "element 11 at 10 3 9");
        Document doc = uiapp.ActiveUIDocument.Document;
        Assert.Equal(Result.Succeeded, RevitHost.Program.Execute(new conboundTest(), uiapp, out string message));
        FamilyInstance elbow = Assert.Single(Fittings(doc));
        Assert.True(((LocationPoint)elbow.Location).Point.IsAlmostEqualTo(new XYZ(10, 0, 9)));
        Assert.Equal(new[] { 10, 11 }, elbow.MEPModel.ConnectorManager.Connectors.ToList().Select(c => c.ReturnConnectedCon().Owner.Id.IntegerValue));
        // the pipes' near ends were brought to the elbow, their far ends stayed
        Assert.True(M(doc, 10).LocationLine().GetEndPoint(0).IsAlmostEqualTo(new XYZ(0, 0, 9)));
        // Connector 1 of pipe 10 is the end that was moved to the elbow.
        Assert.True(M(doc, 10).ConnectorManager.Connectors.ToList()[1].IsConnected);
    }

    [Theory]
    [InlineData(10, 12)] // parallel: the axes never meet
    [InlineData(30, 33)] // 30's end nearest the meeting point is already joined to a fitting
    public void ConboundTest_NoElbow_FailsAndLeavesModel(int first, int second)
    {
        // Without 'at' the pick has no point, and an MEP curve's line location gives none either,
        // so the reference carries a null point.
        UIApplication uiapp = Open("element " + first, "element " + second);
        Document doc = uiapp.ActiveUIDocument.Document;
        Assert.Equal(Result.Failed, RevitHost.Program.Execute(new conboundTest(), uiapp, out string message));
        Assert.Empty(Fittings(doc));
        Assert.False(doc.IsModified);
    }

    [Fact]
    public void CmdInvokeTest_RecordsRibbonCommands_InvokeRunsById()
    {
        UIApplication uiapp = Open();
        var log = new StringWriter();
        // Collects Trace output so the logged ribbon command can be matched.
        var listener = new TextWriterTraceListener(log);
        Trace.Listeners.Add(listener);
        try
        {
            Assert.Equal(Result.Succeeded, RevitHost.Program.Execute(new CmdInvokeTest(), uiapp, out string message));
            Autodesk.Windows.ComponentManager.RaiseItemExecuted(new Autodesk.Windows.RibbonItem { Text = "Pipe", CommandId = "ID_OBJECTS_PIPE" });
            Autodesk.Windows.ComponentManager.RaiseItemExecuted(null);
            listener.Flush();
            Assert.Contains("Text: Pipe   ID: ID_OBJECTS_PIPE", log.ToString());
        }
        finally { Trace.Listeners.Remove(listener); }
        int runs = 0;
        UIFrameworkServices.ExternalCommandHelper.Register("CustomCtrl_%BriveTroTest", () => runs++);
        // Invoke reports whether the id was registered; runs ending at 1 shows that only the
        // registered handler ran.
        Assert.True(InvokeHelper.Invoke("CustomCtrl_%BriveTroTest"));
        Assert.False(InvokeHelper.Invoke("ID_NOT_REGISTERED"));
        Assert.Equal(1, runs);
    }

    [Fact]
    public void HelperLibrary_WalksRunThroughFittings_GroupsStraightPieces()
    {
        Document doc = Open().ActiveUIDocument.Document;
        IList<ElementId> walked = new List<ElementId>();
        ConnectorHelper.Recursion(M(doc, 30), ref walked);
        // The walk alternates pipe and fitting from 30 to 33 in connection order.
        Assert.Equal(new[] { 30, 32, 31, 34, 33 }, walked.Select(id => id.IntegerValue));
        Assert.True(M(doc, 30).IsNextNeighbour(M(doc, 31), out Element fitting));
        Assert.Equal(32, fitting.Id.IntegerValue);
        // 33 lies past pipe 31 and element 34, not one fitting away, so it is no next neighbour.
        Assert.False(M(doc, 30).IsNextNeighbour(M(doc, 33)));
        IList<IList<MEPCurve>> groups = new List<IList<MEPCurve>>();
        M(doc, 30).ConnectorManager.Connectors.ToList()[1].GetSameLineMEPGroup(ref groups);
        // 30 and 31 share one straight run through fitting 32; 33, past element 34, forms its own
        // group.
        Assert.Equal(new[] { "30 31", "33" }, groups.Select(g => string.Join(" ", g.Select(m => m.Id.IntegerValue))));
        Line run = groups[0].ExtractLineInMeps();
        Assert.Equal(19.75, run.Length, 9);
        // A spacing of 6 along the 19.75 run yields 3 points.
        Assert.Equal(3, groups[0].GetPointWithMepMsgConstDis(6).Count);
        // The plane x + y = 25 meets the run at x 5, y 20, at the run's height of 9.
        Assert.True(Ray.GetIntersectionPoint(run, Plane.CreateByNormalAndOrigin(new XYZ(1, 1, 0), new XYZ(5, 20, 0))).IsAlmostEqualTo(new XYZ(5, 20, 9)));
        // a tee where the branch meets the main: the main's two pieces and the branch join it
        using (Transaction t = new Transaction(doc, "tee"))
        {
            t.Start();
            Element tee = doc.TeeConnect(M(doc, 40), M(doc, 41), M(doc, 42));
            t.Commit();
            Assert.True(((LocationPoint)tee.Location).Point.IsAlmostEqualTo(new XYZ(10, 40, 9)));
            Assert.Equal(3, ((FamilyInstance)tee).MEPModel.ConnectorManager.Connectors.ToList().Count(c => c.IsConnected));
            // the walk from 40 goes down both of the tee's far ends
            IList<Element> net = new List<Element>();
            ConnectorHelper.Recursion(M(doc, 40).ConnectorManager.Connectors.ToList()[1], ref net);
            Assert.Equal(new[] { 40, 41, 42, tee.Id.IntegerValue }, net.Select(e => e.Id.IntegerValue).OrderBy(i => i));
        }
        // a level has no location: the view is zoomed to fit
        UIDocument uidoc = new UIDocument(doc);
        doc.ZoomToFitElement(BrideZo.Activeuiview(uidoc), new ElementId(3));
        // a loop that does not pass through the start pipe 50: each element is walked once and the walk ends
        Document loop = RevitHost.Program.Open(TestData.File("002", "loop.txt"), null).ActiveUIDocument.Document;
        Connector start = M(loop, 50).ConnectorManager.Connectors.ToList()[1];
        IList<Element> walkedLoop = new List<Element>();
        // start is passed for both ref arguments; the walk of the loop from 50 to 58 lists each
        // element once and then ends.
        ConnectorHelper.Recursion(start, ref start, ref walkedLoop);
        Assert.Equal(new[] { 50, 51, 52, 53, 54, 55, 56, 57, 58 }, walkedLoop.Select(e => e.Id.IntegerValue));
    }

    [Theory]
    [InlineData(1.875, 2)] // pipe 12's bottom (10.875) less the tolerance is exactly the seed's 9: not in the band
    [InlineData(1.9, 1)]
    public void GroupedPipe_HeightBandEdgeIsExclusive(double tolerance, int bands)
    {
        Document doc = Open().ActiveUIDocument.Document;
        IList<Pipe> pipes = new[] { 10, 12 }.Select(i => (Pipe)M(doc, i)).ToList();
        Assert.Equal(bands, pipes.Grouped_Pipe1(tolerance).Count);
        Assert.Equal(8.85, pipes.BottomOfPipes(), 9);
        // the outer edges at x=4, left then right as 10 runs (+X), also with 12 drawn the other way
        Plane cut = Plane.CreateByNormalAndOrigin(XYZ.BasisX, new XYZ(4, 0, 0));
        // Pipe 12 (axis at y 5, z 11) gives the left edge at y 5.125, and pipe 10 (axis at y 0, z
        // 9) gives the right edge at y -0.125, each 0.125 off its axis.
        XYZ[] edges = { new XYZ(4, 5.125, 11), new XYZ(4, -0.125, 9) };
        Assert.True(pipes.Cast<Element>().ToList().OuterRange_Horizontal(cut.Origin).Zip(edges, (a, b) => a.IsAlmostEqualTo(b)).All(x => x));
        using (Transaction t = new Transaction(doc, "reverse"))
        {
            t.Start();
            ((LocationCurve)pipes[1].Location).Curve = Line.CreateBound(new XYZ(8, 5, 11), new XYZ(0, 5, 11));
            t.Commit();
        }
        Assert.True(pipes.OuterRange(cut).Zip(edges, (a, b) => a.IsAlmostEqualTo(b)).All(x => x));
        Assert.True(pipes.Cast<Element>().ToList().OuterRange_Horizontal(cut.Origin).Zip(edges, (a, b) => a.IsAlmostEqualTo(b)).All(x => x));
        // Midway between the axes: y is (0 + 5) / 2 and z is (9 + 11) / 2.
        Assert.True(pipes.Center_Position(cut).IsAlmostEqualTo(new XYZ(4, 2.5, 10)));
    }
}
