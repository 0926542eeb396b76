using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Autodesk.Revit.DB;

namespace CreateBricks
{
    /// <summary>
    /// 视图操作: views, transactions and overrides reached through a document or a view.
    /// </summary>
    static class RevitViewExtension
    {
        static readonly Dictionary<int, View> s_Views = new Dictionary<int, View>();

        public static View View(this Document doc, ElementId viewId)
        {
            View view = doc.GetElement(viewId) as View ?? doc.ActiveView;
            s_Views[viewId.IntegerValue] = view;
            return view;
        }

        /// <summary>
        /// The sketch plane of the view last reached by that id, for model curves of a line style
        /// (the style element itself may be absent).
        /// </summary>
        public static SketchPlane View(this Element lineStyle, ElementId viewId)
        {
            if (!s_Views.TryGetValue(viewId.IntegerValue, out View view) || !view.IsValidObject)
                view = s_Views.Values.Last().Document.View(viewId);
            if (view.SketchPlane == null)
                view.SketchPlane = SketchPlane.Create(view.Document, Plane.CreateByNormalAndOrigin(view.ViewDirection, view.Origin));
            return view.SketchPlane;
        }

        public static Transaction Transaction(this View view, string name) => new Transaction(view.Document, name);

        public static ICollection<ElementId> Delete(this View view, ElementId id) => view.Document.Delete(id);

        public static Element GetElement(this View view, ElementId id) => view.Document.GetElement(id);

        public static bool CanBeHidden(this View view, ElementId id) => view.Document.GetElement(id)?.CanBeHidden(view) == true;

        public static bool IsHidden(this View view, ElementId id) => view.Document.GetElement(id)?.IsHidden(view) == true;

        public static void SetElementOverrides(this View view, ElementId id, bool halftone, Color color) =>
            view.SetElementOverrides(id, new OverrideGraphicSettings().SetProjectionFillColor(color));

        extension(View view)
        {
            /// <summary>
            /// A view that takes no drawing: a template.
            /// </summary>
            public bool IsReadOnly => view.IsTemplate;

            /// <summary>
            /// The first filled region type of the view's document.
            /// </summary>
            public FilledRegionType FilledRegionType => new FilteredElementCollector(view.Document).OfClass(typeof(FilledRegionType)).Cast<FilledRegionType>().First();
        }

        /// <summary>
        /// Draws the curves again in this view; gives the first one drawn.
        /// </summary>
        public static DetailCurve NewDetailCurveArray(this View view, DetailCurveArray curves)
        {
            CurveArray geometry = new CurveArray();
            foreach (DetailCurve c in curves)
                geometry.Append(c.GeometryCurve);
            return view.Document.Create.NewDetailCurveArray(view, geometry).get_Item(0);
        }

        /// <summary>
        /// A drafting view of the dimensioned brick, named for it, holding copies of the view's
        /// dimensions: made in its own transaction.
        /// </summary>
        public static View GenerateViewBase(this View view, Transform axis, XYZ min, XYZ max, double scale, XYZ dimensionPoint, XYZ printSize, string name)
        {
            Document doc = view.Document;
            using (Transaction t = new Transaction(doc, name))
            {
                t.Start();
                View detail = ViewDrafting.Create(doc, ElementId.InvalidElementId);
                detail.Name = name;
                detail.Scale = (int)Math.Max(1, Math.Round(1 / scale));
                detail.CropBox = new BoundingBoxXYZ { Min = min, Max = max };
                foreach (Dimension d in new FilteredElementCollector(doc, view.Id).OfClass(typeof(Dimension)).Cast<Dimension>().ToList())
                    doc.Create.NewDimension(detail, (Line)d.Curve, d.References);
                t.Commit();
                return detail;
            }
        }

        public static List<ElementId> GetDimensionIds(this View view) =>
            new FilteredElementCollector(view.Document, view.Id).OfClass(typeof(Dimension)).ToElementIds().ToList();

        /// <summary>
        /// Unhides the view's hidden detail curves, in its own transaction.
        /// </summary>
        public static void ShowNonModelCurves(this View view)
        {
            List<ElementId> hidden = new FilteredElementCollector(view.Document, view.Id).OfClass(typeof(DetailCurve)).Where(e => e.IsHidden(view)).Select(e => e.Id).ToList();
            if (hidden.Count == 0)
                return;
            using (Transaction t = new Transaction(view.Document, "show curves"))
            {
                t.Start();
                view.UnhideElements(hidden);
                t.Commit();
            }
        }

        /// <summary>
        /// Colours the element in its owner view (the active view when it has none).
        /// </summary>
        public static void setOverride(this Element e, ColorsForRvtCON color, RevitElementTypeEN type)
        {
            if (e == null)
                return;
            View view = e.Document.GetElement(e.OwnerViewId) as View ?? e.Document.ActiveView;
            view.SetElementOverrides(e.Id, new OverrideGraphicSettings().SetProjectionFillColor(color.ColorToColorRef()));
        }

        public static void SetBackground(this FilledRegionType type, ElementId patternId)
        {
            type.BackgroundPatternId = patternId;
        }
    }

    /// <summary>
    /// 绘制: a polygon (feet) as a filled region or detail curves of a view.
    /// </summary>
    static class Revit
    {
        public static FilledRegion CreateFaceFromPolygon(List<XYZ> polygon, View view)
        {
            return FilledRegion.Create(view.Document, view.FilledRegionType.Id, view.Id, new List<CurveLoop> { Geom.Loop(polygon) });
        }
    }

    static class Geom
    {
        internal static CurveLoop Loop(List<XYZ> polygon) =>
            CurveLoop.Create(polygon.Select((p, i) => (Curve)Line.CreateBound(p, polygon[(i + 1) % polygon.Count])).ToList());

        public static DetailCurveArray GetDetailCurveArrayFromXyzPolygon(List<XYZ> polygon, View view)
        {
            CurveArray curves = new CurveArray();
            foreach (Curve c in Loop(polygon))
                curves.Append(c);
            return view.Document.Create.NewDetailCurveArray(view, curves);
        }
    }

    /// <summary>
    /// 颜色与文本转换
    /// </summary>
    static class ValueExtension
    {
        public static System.Drawing.Color ColorToColor(this ColorsForRvtCON color) => System.Drawing.Color.FromArgb(255, System.Drawing.Color.FromArgb((int)color));

        public static Color ColorToColorRef(this ColorsForRvtCON color) => new Color((byte)((int)color >> 16), (byte)((int)color >> 8), (byte)color);

        /// <summary>
        /// The colour half way to white.
        /// </summary>
        public static Color ColorHighlightToColorRef(this ColorsForRvtCON color)
        {
            Color c = color.ColorToColorRef();
            return new Color((byte)((c.Red + 255) / 2), (byte)((c.Green + 255) / 2), (byte)((c.Blue + 255) / 2));
        }

        public static System.Drawing.Color ConvertFromString(this string html) => System.Drawing.ColorTranslator.FromHtml(html);

        public static System.Drawing.SolidBrush ToSolidBrush(this System.Drawing.Color color) => new System.Drawing.SolidBrush(color);

        public static System.Drawing.Pen ToPen(this System.Drawing.Color color, int width) => new System.Drawing.Pen(color, width);

        /// <summary>
        /// The text's number, or 0 when it is not one.
        /// </summary>
        public static double IsNumeric(this string text) => double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : 0;

        /// <summary>
        /// True when the text has no upper-case letter; out gives the text as it is.
        /// </summary>
        public static bool IsLower(this string text, out string result)
        {
            result = text;
            return !text.Any(char.IsUpper);
        }

        public static int[] ToIntArray(this XYZ v) => new[] { (int)Math.Round(v.X), (int)Math.Round(v.Y), (int)Math.Round(v.Z) };

        public static XYZ ToXYZ(this int[] v) => new XYZ(v[0], v[1], v[2]);

        /// <summary>
        /// The downward offset of a text below a label: a number's own value, else its count of
        /// lines, along Y.
        /// </summary>
        public static XYZ ToXYZ(this string text) =>
            new XYZ(0, double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out double v) ? v : text.Split('\n').Length, 0);
    }

    /// <summary>
    /// 列表操作
    /// </summary>
    static class SourceGridTools
    {
        /// <summary>
        /// The row whose key column holds the key; -1 when none does.
        /// </summary>
        public static int GetRow(this SourceGrid.Grid grid, string key)
        {
            for (int r = 0; r < grid.RowsCount; r++)
                if (grid[r, (int)GridHeaderEN.GRIDVIEW_KEYNAME]?.Value as string == key)
                    return r;
            return -1;
        }

        /// <summary>
        /// Orders the rows after the header row by their key cells.
        /// </summary>
        public static void CustomSort(this SourceGrid.Grid grid, IComparer comparer)
        {
            int key = (int)GridHeaderEN.GRIDVIEW_KEYNAME;
            if (grid.RowsCount < 3 || grid.ColumnsCount <= key)
                return;
            var rows = Enumerable.Range(1, grid.RowsCount - 1).Select(r => Enumerable.Range(0, grid.ColumnsCount).Select(c => grid[r, c]).ToList()).ToList();
            rows.Sort((a, b) => comparer.Compare(a[key], b[key]));
            for (int r = 0; r < rows.Count; r++)
                for (int c = 0; c < grid.ColumnsCount; c++)
                    grid[r + 1, c] = rows[r][c];
        }

        /// <summary>
        /// Gives the grid's cells the raised look: header-coloured, light borders.
        /// </summary>
        public static void ConvertTo3DGridLook(SourceGrid.Grid grid)
        {
            for (int r = 0; r < grid.RowsCount; r++)
                for (int c = 0; c < grid.ColumnsCount; c++)
                    if (grid[r, c] != null)
                        grid[r, c].View.Border = new DevAge.Drawing.RectangleBorder(System.Drawing.Color.Gray, 1);
        }
    }

    /// <summary>
    /// 砖标准排序: rows ordered by their brick's short type name, then by key.
    /// </summary>
    class BrickStdKeyOrder : IComparer
    {
        readonly Dictionary<string, StdUnitInfo> m_Units;

        BrickStdKeyOrder(Dictionary<string, StdUnitInfo> units) { m_Units = units; }

        public static BrickStdKeyOrder Update(Dictionary<string, StdUnitInfo> units) => new BrickStdKeyOrder(units);

        public int Compare(object x, object y)
        {
            string kx = (x as SourceGrid.Cells.Cell)?.Value as string ?? "", ky = (y as SourceGrid.Cells.Cell)?.Value as string ?? "";
            string tx = m_Units.TryGetValue(kx, out StdUnitInfo ux) ? ux.typeShortName : "", ty = m_Units.TryGetValue(ky, out StdUnitInfo uy) ? uy.typeShortName : "";
            int c = string.CompareOrdinal(tx, ty);
            return c != 0 ? c : string.CompareOrdinal(kx, ky);
        }
    }
}
