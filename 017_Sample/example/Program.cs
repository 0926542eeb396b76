// A short example of Sample's helpers: opens model.txt through the Revit host stand-in and runs the selection filters,
// the MepProjects helpers, VerTools and Security on it, printing what they give.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using MepProjects;

public static class Program
{
    /// <summary>
    /// Formats a point to at most three decimals, dropping trailing zeros, so (1, 0.5, 0) prints as
    /// "(1, 0.5, 0)"; a null point prints "none".
    /// </summary>
    private static string P(XYZ p) => p == null ? "none" : string.Format("({0:0.###}, {1:0.###}, {2:0.###})", p.X, p.Y, p.Z);

    public static int Main(string[] args)
    {
        // Loads model.txt from the executable's own folder, not the working directory, so the
        // example runs from any current path.
        UIApplication uiapp = RevitHost.Program.Open(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "model.txt"), null);
        Document doc = uiapp.ActiveUIDocument.Document;

        Console.WriteLine("== filters (elements each accepts)");
        var filters = new ISelectionFilter[] { new Sample.Point.PipeSelectionFilter(), new Sample.Point.DuctSelectionFilter(), new Sample.Point.MEPCurveSelectionFilterBack(),
            new Sample.Point.PlumbingFixturesSelectionFilter(), new Sample.Point.FittingInstanceSelectionFilter(), new FJInstanceSelectionFilter(), new MechanicalEquipmentSelectionFilter(),
            new Sample.Point.HorMEPCurveSelectionFilter(), new Sample.Point.VerMEPCurveSelectionFilter() };
        // Element types and uncategorised elements are dropped here once, and every filter below
        // is tried against the same list.
        List<Element> candidates = new FilteredElementCollector(doc).WhereElementIsNotElementType().Where(e => e.Category != null).ToList();
        foreach (ISelectionFilter f in filters)
        {
            // The horizontal and vertical filters are only offered MEPCurves.
            bool curvesOnly = f is Sample.Point.HorMEPCurveSelectionFilter || f is Sample.Point.VerMEPCurveSelectionFilter;
            // The other filters get both MEPCurves and FamilyInstances. Each line prints the
            // accepted ids separated by spaces, and is left empty when a filter accepts nothing.
            var ok = candidates.Where(e => !curvesOnly || e is MEPCurve).Where(e => (e is MEPCurve || e is FamilyInstance) && f.AllowElement(e));
            Console.WriteLine(f.GetType().Name + ": " + string.Join(" ", ok.Select(e => e.Id.IntegerValue)));
        }

        Console.WriteLine("== MepProjects");
        // The cast requires the model's active view to be a 3D view; any other view throws here
        // before any MepProjects output.
        View3D view = (View3D)doc.ActiveView;
        // Every vector is normalised before Getquartile sees it. The set covers near-X, oblique,
        // almost-exactly-Y, exact Y and vertical directions.
        foreach (XYZ n in new[] { new XYZ(1, 0.01, 0), new XYZ(0.3, 1, 0), new XYZ(0.0001, 1, 0), XYZ.BasisY, XYZ.BasisZ }.Select(v => v.Normalize()))
            Console.WriteLine("normal " + P(n) + " in the 3D view: " + n.Getquartile(view));
        // Element 13 must be a Grid whose curve is straight, or one of the casts throws.
        Line grid = (Line)((Grid)doc.GetElement(new ElementId(13))).Curve;
        Console.WriteLine("grid A extended by 5: " + P(grid.Extend(5).GetEndPoint(0)) + " - " + P(grid.Extend(5).GetEndPoint(1)));
        Console.WriteLine("(7, 3, 4) to grid A in plan: " + new XYZ(7, 3, 4).DistanceToLine(grid, false) + ", projected " + P(new XYZ(7, 3, 4).ProjectionTo(grid)));
        var square = new List<XYZ> { XYZ.Zero, new XYZ(10, 0, 0), new XYZ(10, 10, 0), new XYZ(0, 10, 0) };
        Console.WriteLine("(5, 5) in the square: " + new XYZ(5, 5, 0).InRegion(square, XYZ.BasisZ) + ", (15, 5): " + new XYZ(15, 5, 0).InRegion(square, XYZ.BasisZ));
        Solid box = new BoundingBoxXYZ { Min = XYZ.Zero, Max = new XYZ(2, 3, 4) }.GetSolid(true);
        // The list holds a single reference to element 11, so the printed Size shows how many
        // entries ToArray copies over.
        Console.WriteLine("box solid volume: " + box.Volume + ", references in an array: " + ReferenceLstMethds.ToArray(new List<Reference> { new Reference(doc.GetElement(new ElementId(11))) }).Size);
        var root = new System.Windows.Forms.TreeView().Nodes.Add("MEP");
        var leaf = root.Nodes.Add("Pipes").Nodes.Add("DN50");
        Console.WriteLine("tree path: " + string.Join("/", leaf.GetFullPath()) + ", parents: " + leaf.GetAllfatherNodes().Count);

        Console.WriteLine("== VerTools");
        Element valve = VerTools.GetElement(doc, "37");
        Console.WriteLine("element 37: a " + ((FamilyInstance)valve).Symbol.Name + ", its family's types: " + string.Join(", ", VerTools.GetFamilySymbols(((FamilyInstance)valve).Symbol.Family).Select(s => s.Name)));
        // All the VerTools edits share one transaction. If anything throws before Commit, the
        // using block disposes it uncommitted and none of the changes are kept.
        using (Transaction t = new Transaction(doc, "VerTools"))
        {
            t.Start();
            Level level = VerTools.CreateLevel(doc, 26.25);
            Grid g = VerTools.NewGridL(doc, Line.CreateBound(new XYZ(0, 30, 0), new XYZ(30, 30, 0)));
            Wall w1 = VerTools.CreateWall(doc, Line.CreateBound(new XYZ(0, 0, 0), new XYZ(20, 0, 0)), level, false);
            // The second wall runs along x = -2 from y = -5 to 5, so its line passes 2 units from
            // the first wall's start at the origin.
            Wall w2 = VerTools.CreateWall(doc, Line.CreateBound(new XYZ(-2, -5, 0), new XYZ(-2, 5, 0)), level, false);
            Console.WriteLine("level at " + level.Elevation + ", grid " + g.Name + ", wall " + w1.Id + " on level " + VerTools.GetWallLevel(w1).Id + " close to wall " + w2.Id + ": " + w1.isCloseTo(w2));
            // The tag goes into the 3D view taken above, with its head at (5, 6, 0).
            IndependentTag tag = VerTools.CreateTag(doc, view, valve, false, TagMode.TM_ADDBY_CATEGORY, TagOrientation.Horizontal, new XYZ(5, 6, 0));
            Console.WriteLine("tag " + tag.Id + " of " + tag.TaggedLocalElementId + " at " + P(tag.TagHeadPosition));
            VerTools.AddToSelection(uiapp.ActiveUIDocument.Selection, valve);
            ElementSet set = VerTools.GetSelectionSet(uiapp.ActiveUIDocument.Selection, doc);
            VerTools.DeleteElements(doc, set);
            t.Commit();
        }
        Console.WriteLine("after deleting the selection, element 37: " + (doc.GetElement(new ElementId(37)) == null ? "gone" : "still there"));
        Console.WriteLine("rotated 90 about Z at (1, 0, 0): " + P(VerTools.CreateRotationAtPoint(XYZ.BasisZ, Math.PI / 2, XYZ.BasisX).OfPoint(XYZ.Zero)));

        Console.WriteLine("== Security");
        // The Security object is built from the two given strings. Encrypt, Decrypt and
        // ValidateString all use that same instance, so the round trip and the check are only
        // meaningful within one object.
        var security = new Hydra.Global.Tools.Security("K3y-0017", "1V-00017");
        string secret = security.Encrypt("管段编号");
        Console.WriteLine("encrypted " + secret + ", back: " + security.Decrypt(secret) + ", matches: " + security.ValidateString(secret, "管段编号"));
        return 0;
    }
}
