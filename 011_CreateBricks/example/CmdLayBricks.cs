using System.Collections.Generic;
using System.Linq;
using System.Text;
using Autodesk.Revit.Attributes;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;
using CreateBricks;
using EvroVik.ClipperLib;

namespace CreateBricksExample
{
    /// <summary>
    /// The command's part that the add-in does not hold: the picked wall's face in its own
    /// elevation (X along the wall, Z up, feet), the walls joining it as joints; then the add-in's
    /// profiles, the middle courses laid in each profile piece, and the brick plan grouped by
    /// standard code.
    /// </summary>
    [Transaction(TransactionMode.Manual)]
    public class CmdLayBricks : IExternalCommand
    {
        public Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements)
        {
            Document doc = commandData.Application.ActiveUIDocument.Document;
            Element wall = doc.GetElement(commandData.Application.ActiveUIDocument.Selection.PickObject(ObjectType.Element, "Pick a wall"));
            Line axis = (Line)((LocationCurve)wall.Location).Curve;
            double length = axis.Length, height = wall.LookupParameter("Unconnected Height").AsDouble();
            var face = new List<List<XYZ>> { new List<XYZ> { XYZ.Zero, new XYZ(length, 0, 0), new XYZ(length, 0, height), new XYZ(0, 0, height) } };
            var joins = new List<JoinData>();
            foreach (Element other in new FilteredElementCollector(doc).OfCategory(BuiltInCategory.OST_Walls).Where(e => e.Id != wall.Id))
            {
                Line o = (Line)((LocationCurve)other.Location).Curve;
                foreach (XYZ end in new[] { o.GetEndPoint(0), o.GetEndPoint(1) })
                    if (axis.Distance(end) < 1e-6)
                        joins.Add(new JoinData(new XYZ((end - axis.GetEndPoint(0)).DotProduct(axis.Direction), 0, 0), other.LookupParameter("Width").AsDouble() * 30480.0, true));
            }
            // bricks 240 × 115 × 53 mm with 10 mm joints, in the profiles' units (100 a millimetre)
            var info = new MidBrickInfo(24000, 11500, 5300, 1000, 0, 1000, 0, 0, 0) { Name = "M", midBrickHeight = 5300, fullRowHeight = 6300 };
            List<List<List<IntPoint>>> profiles = new ProfileMgr(new List<List<List<XYZ>>> { face }, new List<long>(), joins, info).GetWallProflies();
            var plan = new Dictionary<string, GeoBrick>();
            int index = 0;
            foreach (var profile in profiles.Where(p => p.Count > 0 && p[0].Count > 2))
            {
                // the regions lay their courses from their outline's first point: its lowest, leftmost one
                int first = profile[0].IndexOf(profile[0].Min());
                profile[0] = profile[0].Skip(first).Concat(profile[0].Take(first)).ToList();
                // on alternate courses the laying runs half a brick past each end, so MidSRegion takes its odd layout
                long row = profile[0].Min(p => p.Y) / info.fullRowHeight, half = row % 2 * info.Length / 2;
                var region = new MidSRegion(profile, info) { LeftX = profile[0].Min(p => p.X) - half, RightX = profile[0].Max(p => p.X) + half, Index = index++ };
                region.SjDataList = joins.Select(j => new SJData(j)).ToList();
                if (profile[0].Max(p => p.Y) - profile[0].Min(p => p.Y) < info.midBrickHeight)
                    continue; // the mortar band between two courses
                foreach (GeoBrick brick in (region.createBrickList() ?? new List<GeoBrick>()).Where(b => b.Points.Count > 2))
                {
                    brick.Width = info.Width;
                    brick.Std = "";
                    plan["Y" + row + "_" + (profile[0][0].X == 0 ? "L" : "R") + "_" + plan.Count] = brick;
                }
            }
            var data = new PreDataControl(plan);
            var report = new StringBuilder();
            report.AppendLine("Wall " + wall.Name + ": " + joins.Count + " joint(s), " + profiles.Count + " profile pieces, " + plan.Count + " bricks");
            if (plan.Count == 0)
            {
                TaskDialog.Show("Brick plan", report + "The wall holds no brick.");
                return Result.Cancelled;
            }
            // each course's bricks from left to right, from-to in mm
            foreach (var course in plan.Values.GroupBy(b => b.Points.Min(p => p.Y)))
                report.AppendLine("course at " + course.Key / 100 + " mm: " + string.Join(" ", course.OrderBy(b => b.Points.Min(p => p.X)).Select(b => b.Points.Min(p => p.X) / 100 + "-" + b.Points.Max(p => p.X) / 100)));
            foreach (var pair in data.IndexToStdKey)
                report.AppendLine(pair.Key + "  " + pair.Value + "  ×" + data.StdToKeys[pair.Value].Count);
            TaskDialog.Show("Brick plan", report.ToString());
            TaskDialog.Show("Preview", Preview(doc, wall, length, height, plan, info.Length));
            return Result.Succeeded;
        }

        /// <summary>
        /// The form's part for the preview in Revit: the plan's bricks as the paint control's
        /// units (outlines in feet in the active drafting view), the wall's grid row and its
        /// statistics; then the control draws the filled regions, one brick's dimension and the
        /// area and count labels.
        /// </summary>
        internal static string Preview(Document doc, Element wall, double length, double height, Dictionary<string, GeoBrick> plan, long brickLength)
        {
            var view = doc.ActiveView;
            var paint = new PreStdPaintControl { m_ScaleFactor = 20 };
            paint.m_Doc.Doc = doc;
            paint.m_Doc.Axis.RenderView = view.Id;
            paint.m_Doc.Axis.PreView = view.Id;
            paint.m_CurView.View = view;
            paint.m_TextNoteType = new FilteredElementCollector(doc).OfClass(typeof(TextNoteType)).FirstElementId();
            paint.m_LeftPoint.WorldPointList.AddRange(new[] { XYZ.Zero, XYZ.Zero, new XYZ(-1, 0, 0) });
            var wallData = new WallCollection();
            foreach (var pair in plan)
            {
                var pts = pair.Value.Points.Select(p => new XYZ(p.X / 30480.0, p.Y / 30480.0, 0)).ToList();
                XYZ min = new XYZ(pts.Min(p => p.X), pts.Min(p => p.Y), 0), max = new XYZ(pts.Max(p => p.X), pts.Max(p => p.Y), 0);
                var unit = new PreBrickUnit { brickFaces = { pts }, printSize = max - min };
                unit.curUnit.typeColorValue = pair.Value.CutLength < brickLength ? ColorsForRvtCON.COLOR_RED : ColorsForRvtCON.COLOR_GREY;
                // the brick's box in the wall's elevation (X along, Z up)
                XYZ boxMin = new XYZ(min.X, 0, min.Y), boxMax = new XYZ(max.X, 0, max.Y);
                unit.outBox.bottomFace.AddRange(new[] { boxMin, new XYZ(max.X, 0, min.Y) });
                unit.outBox.topFace.AddRange(new[] { new XYZ(min.X, 0, max.Y), boxMax });
                unit.outBox.printBox.AddRange(new[] { boxMin, boxMax });
                unit.outBox.printSize = boxMax - boxMin;
                paint.m_GeoBrickMap[pair.Key] = unit;
                wallData.brickInfos.Add(new BrickStatistic { size = ((double)System.Math.Min(pair.Value.CutLength, brickLength) / brickLength).ToString("0.00"), flagify = 1 });
            }
            double area = plan.Values.Sum(b => EvroVik.ClipperLib.Clipper.Area(b.Points)) / 30480.0 / 30480.0;
            wallData.intAreaStatisticalList.Add(new KeyValuePair<List<XYZ>, double>(new List<XYZ> { new XYZ(length, height, 0), new XYZ(length / 2, -0.5, 0), new XYZ(area, 0, 0) }, area));
            paint.m_WallsBricks.wallCollections[wall.Name] = wallData;
            paint.m_BrickListValues[wall.Name] = new List<string> { RevitRS.RS_VIEW_BUTTON };
            var grid = paint.m_PreInitial.grid;
            grid.Redim(1, 16);
            grid[0, 0] = new SourceGrid.Cells.Cell(true);
            grid[0, (int)DocumentCheckerEN.HEADER2] = new SourceGrid.Cells.Cell("0");
            grid[0, (int)GridHeaderEN.GRIDVIEW_KEYNAME] = new SourceGrid.Cells.Cell(wall.Name);

            paint.ChangeKeyList = plan.Keys.ToList();
            paint.refreshVBrick();
            paint.dimensionBrick(plan.Keys.First());
            paint.refreshTextNote();
            var notes = new FilteredElementCollector(doc, view.Id).OfClass(typeof(TextNote)).Cast<TextNote>().Select(n => n.Text.Replace("\n", " ").Replace("\n", " "));
            return new FilteredElementCollector(doc, view.Id).OfClass(typeof(FilledRegion)).GetElementCount() + " filled regions, " +
                new FilteredElementCollector(doc).OfClass(typeof(Dimension)).GetElementCount() + " dimensions, text notes:\n" + string.Join("\n", notes.Select(n => n.Replace("\n", " | ")));
        }
    }
}
