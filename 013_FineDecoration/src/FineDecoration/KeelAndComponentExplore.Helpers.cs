using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;
using EvroVik;

namespace FineDecoration
{
    abstract partial class KeelAndComponentExplore
    {
        /// <summary>
        /// The document whose keels and fittings are listed.
        /// </summary>
        protected Document projectWork => doc;

        /// <summary>
        /// Shows the rows; OK accepts them and writes them beside the model as
        /// &lt;model&gt;_&lt;list name&gt;.xlsx.
        /// </summary>
        protected override UIExcelForm GetExcelForm(List<StandardDataObj> targetList)
        {
            var excelForm = new UIExcelForm(targetList) { Text = GetListName() };
            if (excelForm.ShowDialog() == DialogResult.OK)
                excelForm.SaveAs(Path.Combine(Path.GetDirectoryName(doc.PathName), doc.Title + "_" + excelForm.Text + ".xlsx"));
            return excelForm;
        }

        protected abstract string GetListName();

        /// <summary>
        /// The family instances whose family name holds every one of the words.
        /// </summary>
        protected static List<Element> GetByFamilyName(FilteredElementCollector elementCollector, params string[] words)
        {
            return elementCollector.OfType<FamilyInstance>()
                .Where(f => words.All(w => (f.Symbol?.FamilyName ?? string.Empty).Contains(w))).Cast<Element>().ToList();
        }

        /// <summary>
        /// The name of the room holding the element's point, or 无.
        /// </summary>
        protected static CellString GetRoomOf(List<Room> roomList, Element ele)
        {
            var point = GetPoint(ele);
            var room = point == null ? null : roomList.FirstOrDefault(r => r.IsPointInRoom(r.GetTotalTransform().Inverse.OfPoint(point)));
            return new CellString(room?.Name ?? "无");
        }

        /// <summary>
        /// The element's level; without one, the highest level at or below its point (the lowest
        /// level when none is).
        /// </summary>
        protected static FieldLevel GetLevelOf(FilteredElementCollector levelCollector, Element ele)
        {
            var levels = levelCollector.Cast<Level>().OrderBy(l => l.Elevation).ToList();
            var levelId = ele.LevelId != ElementId.InvalidElementId ? ele.LevelId : ele.get_Parameter(BuiltInParameter.SCHEDULE_LEVEL_PARAM)?.AsElementId();
            var level = levels.FirstOrDefault(l => l.Id == levelId);
            var point = GetPoint(ele);
            if (level == null && point != null)
                level = levels.LastOrDefault(l => l.Elevation <= point.Z + 1e-6);
            return new FieldLevel(level ?? levels.FirstOrDefault());
        }

        private static XYZ GetPoint(Element ele)
        {
            if (ele.Location is LocationPoint lp) return lp.Point;
            if (ele.Location is LocationCurve lc) return lc.Curve.Evaluate(0.5, true);
            return null;
        }
    }
}
