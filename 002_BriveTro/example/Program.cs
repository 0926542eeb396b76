// A short example of the BriveTro helper library: opens model.txt through the Revit host stand-in and runs the helpers on it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using BriveTro;
using BriveTro.RevitMepCurveOperation;

public static class Program
{
    /// <summary>
    /// This is the executable's folder, where model.txt, the picks file, Tee.rfa and BriveTro.addin
    /// are looked up.
    /// </summary>
    private static string Folder => AppDomain.CurrentDomain.BaseDirectory;
    /// <summary>
    /// Formats a point with at most three decimals, so (1.23456, 0, 9) prints as (1.235, 0, 9). A
    /// null point prints as none.
    /// </summary>
    private static string P(XYZ p) => p == null ? "none" : string.Format("({0:0.###}, {1:0.###}, {2:0.###})", p.X, p.Y, p.Z);
    /// <summary>
    /// An id with no element gives null, which the cast passes on, so the failure shows at the
    /// first member access. An element that is not an MEPCurve throws InvalidCastException here.
    /// </summary>
    private static MEPCurve M(Document doc, int id) => (MEPCurve)doc.GetElement(new ElementId(id));

    public static int Main(string[] args)
    {
        string job = args.Length > 0 ? args[0] : "all";
        var jobs = new Dictionary<string, Action<UIApplication>> { { "lines", Lines }, { "network", Network }, { "groups", Groups }, { "connect", Connect }, { "ray", Rays }, { "misc", Misc }, { "invoke", Invoke } };
        // The argument all runs every entry in the dictionary's enumeration order. Any other word
        // runs the entry with that key, or nothing, and Main returns 0 either way.
        foreach (var j in jobs.Where(j => job == "all" || job == j.Key))
        {
            Console.WriteLine("== " + j.Key);
            // Open is called again for each job with the same model and picks files, so no job is
            // handed the UIApplication another job used.
            j.Value(RevitHost.Program.Open(Path.Combine(Folder, "model.txt"), Path.Combine(Folder, "picks-elbow.txt")));
        }
        return 0;
    }

    // same line / plane / parallel, points along a run, copy
    private static void Lines(UIApplication uiapp)
    {
        Document doc = uiapp.ActiveUIDocument.Document;
        // Ids 30 and 31 are tested as one line, 10 and 12 as parallel and coplanar, and 10 and 11
        // as coplanar. The answers come from the geometry in model.txt.
        Console.WriteLine("30~31 same line: " + M(doc, 30).IsOnSameLine(M(doc, 31)) + ", 10~12 parallel: " + M(doc, 10).IsParallel(M(doc, 12))
            + ", 10~12 same plane: " + M(doc, 10).IsOnSamePlane(M(doc, 12)) + ", 10~11 same plane: " + M(doc, 10).IsOnSamePlane(M(doc, 11)));
        var run = new List<MEPCurve> { M(doc, 30), M(doc, 31) };
        Console.WriteLine("run line: " + P(run.ExtractLineInMeps().GetEndPoint(0)) + " - " + P(run.ExtractLineInMeps().GetEndPoint(1)));
        // The run is sampled every 6 feet, and each pair prints as its point followed by the Id of
        // the element paired with it.
        Console.WriteLine("every 6 ft: " + string.Join(" ", run.GetPointWithMepMsgConstDis(6).Select(kv => P(kv.Key) + "@" + kv.Value.Id)));
        using (Transaction t = new Transaction(doc, "copy"))
        {
            // Copying changes the document, so it must sit between Start and Commit. The copy is
            // read only after Commit.
            t.Start();
            MEPCurve copy = doc.MepcurveCopy(M(doc, 10));
            t.Commit();
            Console.WriteLine("copy of 10: " + copy.Id + " " + copy.GetType().Name + " " + P(copy.LocationLine().GetEndPoint(0)) + " - " + P(copy.LocationLine().GetEndPoint(1)) + " d=" + copy.Diameter);
        }
    }

    // connected and far-end connectors, walking a network, neighbours through a fitting, grouping a run
    private static void Network(UIApplication uiapp)
    {
        Document doc = uiapp.ActiveUIDocument.Document;
        // Index 1 is the second connector in the manager's order, so a curve with fewer than two
        // connectors throws here.
        Connector end30 = M(doc, 30).ConnectorManager.Connectors.ToList()[1];
        Connector joined = end30.ReturnConnectedCon();
        // Owner is the element on the other side of the joint, and ReturnBackCons gives that
        // element's other connectors, printed by origin.
        Console.WriteLine("30's end joins " + joined.Owner.Id + "; its other ends: " + string.Join(" ", joined.ReturnBackCons().Select(c => P(c.Origin))));
        IList<ElementId> walked = new List<ElementId>();
        // Recursion adds the ids it reaches to the list passed by ref, so the list must exist
        // before the call.
        ConnectorHelper.Recursion(M(doc, 30), ref walked);
        Console.WriteLine("network from 30: " + string.Join(" ", walked));
        Element fitting;
        // Concatenation runs left to right, so the first IsNextNeighbour sets fitting before
        // fitting.Id is read. If fitting comes back null, that read throws.
        Console.WriteLine("30 next to 31: " + M(doc, 30).IsNextNeighbour(M(doc, 31), out fitting) + " through " + fitting.Id + "; 30 next to 33: " + M(doc, 30).IsNextNeighbour(M(doc, 33)));
        IList<IList<MEPCurve>> groups = new List<IList<MEPCurve>>();
        // The straight runs found from the same connector of 30 used above are added to groups.
        M(doc, 30).ConnectorManager.Connectors.ToList()[1].GetSameLineMEPGroup(ref groups);
        Console.WriteLine("straight groups: " + string.Join(" | ", groups.Select(g => string.Join(" ", g.Select(m => m.Id)))));
    }

    // height bands, section points, bottom elevation, area, weight; flattening
    private static void Groups(UIApplication uiapp)
    {
        Document doc = uiapp.ActiveUIDocument.Document;
        // Every id in this list must be a pipe, or the cast throws.
        IList<Pipe> pipes = new[] { 10, 12, 30, 40 }.Select(i => (Pipe)M(doc, i)).ToList();
        Console.WriteLine("bands (0.5 ft): " + string.Join(" | ", pipes.Grouped_Pipe1(0.5).Select(g => string.Join(" ", g.Select(p => p.Id)))));
        IList<MEPCurve> meps = new[] { 10, 12, 20 }.Select(i => M(doc, i)).ToList();
        Console.WriteLine("mep bands (0.5 ft): " + string.Join(" | ", meps.ToList().Grouped_MepCurve(0.5).Select(g => string.Join(" ", g.Select(p => p.Id)))));
        Console.WriteLine("bottom of 10,12: " + new List<Pipe> { (Pipe)M(doc, 10), (Pipe)M(doc, 12) }.BottomOfPipes());
        // The section is taken at (4, 0, 0), and its centre, top and left points are printed.
        pipeSeries s = ((Pipe)M(doc, 10)).PipeSectionInfo(new XYZ(4, 0, 0));
        Console.WriteLine("section of 10 at x=4: centre " + P(s.intersec.position) + " top " + P(s.intersec.top) + " left " + P(s.intersec.left));
        Duct duct = (Duct)M(doc, 20);
        Console.WriteLine("duct 20 section area: " + duct.SecArea().ToString("0.####") + " mm2, weight: " + duct.MepCurvWeight(0).ToString("0.##"));
        using (Transaction t = new Transaction(doc, "flat"))
        {
            t.Start();
            // Flattening moves elements, so it runs inside a transaction. The elevations printed
            // below are read after Commit, and each one averages the two end heights of the
            // element's location curve.
            new List<MEPCurve> { M(doc, 10), M(doc, 12) }.MepFlat("bottomflat");
            t.Commit();
        }
        Console.WriteLine("bottom-flat: 10 at " + M(doc, 10).Elevation() + ", 12 at " + M(doc, 12).Elevation());
    }

    // elbow, tee and cross fittings
    private static void Connect(UIApplication uiapp)
    {
        Document doc = uiapp.ActiveUIDocument.Document;
        using (Transaction t = new Transaction(doc, "connect"))
        {
            t.Start();
            // Both fittings are created in one transaction, so they are kept or rolled back
            // together.
            Element elbow = M(doc, 20).ElbowConnect(M(doc, 21));
            Element tee = doc.TeeConnect(M(doc, 40), M(doc, 41), M(doc, 42));
            t.Commit();
            // Each fitting is read as a family instance placed at a point. For each of its
            // connectors, the owner it joins is printed, which shows which curves the fitting ties
            // together.
            foreach (Element f in new[] { elbow, tee })
                Console.WriteLine(f.Name + " " + f.Id + " at " + P(((LocationPoint)f.Location).Point) + " joins " + string.Join(" ", ((FamilyInstance)f).MEPModel.ConnectorManager.Connectors.ToList().Select(c => c.ReturnConnectedCon().Owner.Id)));
        }
    }

    // rays through the model
    private static void Rays(UIApplication uiapp)
    {
        Document doc = uiapp.ActiveUIDocument.Document;
        // The ray starts at (5, -5, 9), runs along +Y, and is given a reach of 30.
        Console.WriteLine("ray from (5,-5,9) along +Y, 30 ft: " + string.Join(" ", doc.Rayfind(new XYZ(5, -5, 9), XYZ.BasisY, 30).Select(e => e.Id)));
        var hits = doc.Rayfind_Ref_Element(new XYZ(5, -5, 9), new XYZ(5, 60, 9), new ElementClassFilter(typeof(Pipe)));
        // Proximity is the hit's distance from the ray's origin.
        ReferenceWithContext nearest = hits.FindClosestReferenceWithContext();
        Console.WriteLine("pipes on the ray: " + hits.Count + ", nearest " + nearest.GetReference().ElementId + " at " + nearest.Proximity);
        // The location curve is read with as Line, so an arc would give null. The cutting plane is
        // x = 4.
        Console.WriteLine("plane crossing of 10's axis with x=4: " + P(Ray.GetIntersectionPoint(((LocationCurve)M(doc, 10).Location).Curve as Line, Plane.CreateByNormalAndOrigin(XYZ.BasisX, new XYZ(4, 0, 0)))));
    }

    // levels, types, family loading, versions, units
    private static void Misc(UIApplication uiapp)
    {
        UIDocument uidoc = uiapp.ActiveUIDocument;
        Document doc = uidoc.Document;
        Console.WriteLine("levels above/below 9 ft: " + GetLevelElevation.GetNearestUpLevelElevation(uidoc, 9) + " / " + GetLevelElevation.GetNearestDownLevelElevation(uidoc, 9));
        Console.WriteLine("pipe type Standard: " + doc.GetPipeType("Standard").Id + "; piping systems: " + string.Join(" ", doc.GetAllPipingSystems().Select(s => s.Name)));
        using (Transaction t = new Transaction(doc, "load"))
        {
            t.Start();
            // Loading a family changes the document, so it sits in a transaction. The call gets
            // the file path, the family name and a third name string.
            FamilySymbol tee = doc.FamilyLoad(Path.Combine(Folder, "Tee.rfa"), "Tee", "管件");
            t.Commit();
            Console.WriteLine("loaded: " + tee.Family.Name + " / " + tee.Name + " active " + tee.IsActive);
        }
        Console.WriteLine("Tee.rfa version: " + RvtVersionHelper.GetRvtFileVersion(Path.Combine(Folder, "Tee.rfa")) + "; this host: " + uiapp.GetCurrentRvtVersion() + " " + uiapp.GetCurrentRvtVersionNumber()
            + "; installed: [" + RvtVersionHelper.GetAllInstalledRvtVersions() + "]");
        Console.WriteLine("300 mm = " + 300.0.MetricToFeet().ToString("0.####") + " ft; 1 ft = " + 1.0.FeetToMetric() + " mm");
    }

    // CmdInvokeTest records ribbon commands as the host runs them; InvokeHelper runs a command by its id
    private static void Invoke(UIApplication uiapp)
    {
        string manifest = Path.Combine(Folder, "BriveTro.addin"), message;
        // The console listener stays added for the rest of the run, so later Trace output also
        // reaches the console.
        System.Diagnostics.Trace.Listeners.Add(new System.Diagnostics.ConsoleTraceListener());
        // CmdInvokeTest runs first so that it is in place before the ribbon items are raised
        // below.
        Console.WriteLine("CmdInvokeTest: " + RevitHost.Program.Run(manifest, "CmdInvokeTest", uiapp, out message));
        // the host's part: its ribbon items, an add-in command and a built-in one registered under their ids
        const string conbound = "CustomCtrl_%CustomCtrl_%BriveTro%MEP%conboundTest";
        // The add-in's id is registered to run conboundTest and report its result, so invoking
        // that id runs the command.
        UIFrameworkServices.ExternalCommandHelper.Register(conbound, () => RevitHost.Program.Report(uiapp.ActiveUIDocument.Document, RevitHost.Program.Run(manifest, "conboundTest", uiapp, out message), message));
        UIFrameworkServices.CommandHandlerService.Register("ID_OBJECTS_PIPE", () => Console.WriteLine("(the built-in Pipe command runs)"));
        Autodesk.Windows.ComponentManager.RaiseItemExecuted(new Autodesk.Windows.RibbonItem { Text = "Pipe", CommandId = "ID_OBJECTS_PIPE" });
        Autodesk.Windows.ComponentManager.RaiseItemExecuted(new Autodesk.Windows.RibbonItem { Text = "conboundTest", CommandId = conbound });
        // ID_UNKNOWN has nothing registered under it, so its line shows what Invoke returns for an
        // id it cannot run.
        foreach (string id in new[] { "ID_OBJECTS_PIPE", conbound, "ID_UNKNOWN" })
            Console.WriteLine("Invoke " + id + ": " + InvokeHelper.Invoke(id));
    }
}
