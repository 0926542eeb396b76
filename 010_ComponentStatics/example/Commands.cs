// A short example add-in doing the caller's part of ComponentStatics: quantities to Excel, regions from plan lines, faces of picked structure.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using ComponentStatics;
using FaceGenElement;
using OfficeOpenXml;

namespace ComponentStaticsExample
{
    static class Text
    {
        /// <summary>
        /// Invariant culture with at most three decimals and trailing zeros dropped: 2.5 gives
        /// "2.5", 1.23456 gives "1.235", 3.0 gives "3".
        /// </summary>
        internal static string F(double d) => d.ToString("0.###", CultureInfo.InvariantCulture);
        /// <summary>
        /// Z is left out when exactly zero: (1,2,0) prints "(1,2)", while (1,2,3.5) prints
        /// "(1,2,3.5)".
        /// </summary>
        internal static string F(XYZ p) => "(" + F(p.X) + "," + F(p.Y) + (p.Z == 0 ? "" : "," + F(p.Z)) + ")";
        internal static string F(IEnumerable<XYZ> pts) => string.Join(" ", pts.Select(F));
    }

    /// <summary>Walls and floors: volume, side (formwork) area and height of their solids, written to workbooks and read back.</summary>
    [Transaction(TransactionMode.ReadOnly)]
    public class ExportQuantities : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Document doc = commandData.Application.ActiveUIDocument.Document;
            var volumes = new Dictionary<Element, double>();
            var areas = new Dictionary<Element, double>();
            var heights = new Dictionary<Element, double>();
            // Instances only, so wall and floor types are skipped.
            foreach (Element e in new FilteredElementCollector(doc).WhereElementIsNotElementType().Where(x => x is Wall || x is Floor))
            {
                Solid solid = e.GetSolid();
                // Elements without a solid get no entry in any of the three maps.
                if (solid == null) continue;
                // Revit's internal units are feet, so the volume is in cubic feet, as the column
                // header says.
                volumes[e] = solid.Volume;
                // Only faces whose normal lies nearer horizontal count as sides: a wall face with
                // normal (1,0,0) has Z 0 and counts, a top face with Z 1 does not, nor a 45 degree
                // slope with Z about 0.71.
                areas[e] = solid.GetAllPlanarFaces().Where(f => Math.Abs(f.FaceNormal.Z) < 0.5).Sum(f => f.Area);
                BoundingBoxXYZ box = solid.GetBoundingBox();
                // Height is the solid's vertical extent: a box from Z 0 to Z 10 gives 10.
                heights[e] = box.Max.Z - box.Min.Z;
            }
            // Keeps only floor entries, so the per-floor workbooks leave out walls.
            Func<Dictionary<Element, double>, Dictionary<Element, double>> floors = d => d.Where(kv => kv.Key is Floor).ToDictionary(kv => kv.Key, kv => kv.Value);
            // All four workbooks share this temp folder, passed with a trailing separator.
            string dir = Path.Combine(Path.GetTempPath(), "ComponentStatics") + Path.DirectorySeparatorChar;
            var files = new List<FileInfo>();
            // files[0] to files[3] follow this Add order, which the writes and the report below
            // rely on.
            files.Add(ExcelWay.GetFileInfo(dir, "volumes"));
            ExcelWay.WriteExcel0(files[0], volumes, "Volume (ft3)", "Volume");
            files.Add(ExcelWay.GetFileInfo(dir, "floor-volumes"));
            ExcelWay.WriteExcel1(files[1], floors(volumes), "Floor", "Volume (ft3)", "Volume");
            files.Add(ExcelWay.GetFileInfo(dir, "formwork"));
            ExcelWay.WriteExcelMuban0(files[2], areas, heights, "Area", "Height", "Formwork");
            files.Add(ExcelWay.GetFileInfo(dir, "floor-formwork"));
            ExcelWay.WriteExcelMuban1(files[3], floors(areas), floors(heights), "Floor", "Area", "Height", "Formwork");

            var sb = new StringBuilder();
            foreach (FileInfo file in files)
            {
                // FileInfo keeps its state once read, so Refresh makes Exists reflect what the
                // writer left on disk.
                file.Refresh();
                if (!file.Exists) { sb.AppendLine(file.FullName + ": not written"); continue; }
                using (var package = new ExcelPackage(file))
                    foreach (ExcelWorksheet ws in package.Workbook.Worksheets)
                    {
                        sb.AppendLine(file.FullName + " [" + ws.Name + "]");
                        // EPPlus cells are 1-based; rows run to the last used row of the sheet.
                        for (int r = 1; r <= ws.Dimension.End.Row; r++)
                        {
                            // Doubles use Text.F; other values go through invariant
                            // Convert.ToString, and a null cell gives an empty string.
                            var cells = Enumerable.Range(1, ws.Dimension.End.Column).Select(c => ws.Cells[r, c].Value)
                                .Select(v => v is double d ? Text.F(d) : Convert.ToString(v, CultureInfo.InvariantCulture)).ToList();
                            // Rows whose every cell is empty are left out of the report.
                            if (cells.Any(c => !string.IsNullOrEmpty(c))) sb.AppendLine("  " + r + ": " + string.Join(" | ", cells));
                        }
                    }
            }
            // The command is read-only, so the dialog and the workbooks on disk are its only
            // output.
            TaskDialog.Show("Quantities to Excel", sb.ToString());
            return Result.Succeeded;
        }
    }

    /// <summary>Plan lines to closed regions and the outer boundary (dangling ends cleaned off); then the polygon tools on them, at a picked point.</summary>
    [Transaction(TransactionMode.ReadOnly)]
    public class Regions : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
            var lines = new List<Line>();
            var ids = new Dictionary<Line, ElementId>();
            // Only model curves whose geometry is a straight Line are used; the Line kept in the
            // list is the same object that keys its element id in ids.
            foreach (CurveElement ce in new FilteredElementCollector(uidoc.Document).OfClass(typeof(ModelCurve)))
                if (ce.GeometryCurve is Line l) { lines.Add(l); ids[l] = ce.Id; }

            BLLGeoDCEL dcel = BLLGeoDCEL.getDCEL(lines, ids);
            // Cleaning runs before regions are read, so the loops come from the cleaned structure.
            dcel.cleanDecl();
            List<List<XYZ>> regions = dcel.getAllRegions(out List<XYZ> outer);
            var sb = new StringBuilder();
            sb.AppendLine(lines.Count + " lines, " + regions.Count + " closed loops");
            // The outer loop is told apart by reference, so it is labelled only when the out list
            // is the very list object found in regions.
            foreach (List<XYZ> rg in regions)
                sb.AppendLine((rg == outer ? "outer boundary" : "region") + " area " + Text.F(BLLGeoTools.getareabypoints(rg)) + ": " + Text.F(rg));

            // Cancelling the pick throws, ending the command without the dialog.
            XYZ p = uidoc.Selection.PickPoint("Pick a point in the plan");
            // Point-in-polygon is tested against inner regions only.
            foreach (List<XYZ> rg in regions.Where(r => r != outer))
                sb.AppendLine("point " + Text.F(p) + " in region " + Text.F(rg[0]) + "...: " + BLLGeoTools.IsInPolygon(p, rg));
            Line through = BLLGeoTools.getthroughline(lines, p, XYZ.BasisX, 20);
            sb.AppendLine("line through it along X: " + (through == null ? "none" : Text.F(through.GetEndPoint(0)) + "-" + Text.F(through.GetEndPoint(1))));
            List<XYZ> grown = BLLGeoTools.createoffset(outer, 0.5 * 30480);
            sb.AppendLine("outer boundary offset by 0.5: area " + Text.F(BLLGeoTools.getareabypoints(grown)) + ": " + Text.F(grown));
            // First throws when no loop other than the outer one exists, so the steps from here
            // need at least one inner region.
            List<XYZ> first = regions.First(r => r != outer);
            foreach (List<XYZ> rest in BLLGeoTools.getintersectionregion(new List<List<XYZ>> { outer }, first))
                sb.AppendLine("outer boundary less the first region: area " + Text.F(BLLGeoTools.getareabypoints(rest)) + ": " + Text.F(rest));
            TaskDialog.Show("Regions from lines", sb.ToString());
            return Result.Succeeded;
        }
    }

    /// <summary>Exterior walls, ceilings and floors that are not foundations picked; their solids' planar faces, loops and quadrants.</summary>
    [Transaction(TransactionMode.ReadOnly)]
    public class PickStructure : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            UIDocument uidoc = commandData.Application.ActiveUIDocument;
            var sb = new StringBuilder();
            // Selection goes through StructuralSelectionFilter; cancelling throws as with any
            // Revit pick.
            foreach (Reference r in uidoc.Selection.PickObjects(ObjectType.Element, new StructuralSelectionFilter(), "Pick exterior walls, floors, ceilings"))
            {
                Element e = uidoc.Document.GetElement(r);
                List<Solid> solids = e.GetSolids(ViewDetailLevel.Fine);
                sb.AppendLine(e.GetType().Name + " " + e.Id + " " + e.Name + ": " + (solids == null ? "no geometry" : solids.Count + " solid(s)"));
                // A null solid list becomes empty, so an element without geometry prints only its
                // header line; each loop lists the start point of every curve, in loop order.
                foreach (PlanarFace face in (solids ?? new List<Solid>()).SelectMany(s => s.GetAllPlanarFaces()))
                    foreach (CurveLoop loop in face.GetLoops().Select(l => l.RemoveShortCurves()))
                        sb.AppendLine("  face " + Text.F(face.GetNormal()) + " " + face.GetNormal().Getquartile(XYZ.BasisX, XYZ.BasisY) + ": loop of " + loop.Count() + " lines, " + Text.F(loop.Select(c => c.GetEndPoint(0))));
            }
            // A second pick, after the structure picks, filtered by DimensionSelectFilter.
            Reference picked = uidoc.Selection.PickObject(ObjectType.Element, new DimensionSelectFilter(), "Pick a grid or a family instance");
            sb.AppendLine("for the dimension: " + uidoc.Document.GetElement(picked).Name);
            TaskDialog.Show("Pick structure faces", sb.ToString());
            return Result.Succeeded;
        }
    }
}
