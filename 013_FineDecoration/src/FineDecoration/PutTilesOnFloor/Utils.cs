using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 工具: the bed-course settings and point snapping.
    /// </summary>
    internal static class Utils
    {
        /// <summary>The settings file, beside the add-in.</summary>
        internal static string SettingPath = Path.Combine(Path.GetDirectoryName(typeof(Utils).Assembly.Location), "BedCourseSetting.xml");

        private static BedCourseSetting setting;

        /// <summary>The settings, read from the file when first asked for.</summary>
        internal static BedCourseSetting Setting => setting ?? (setting = BedCourseSetting.Load(SettingPath));

        internal static void SaveSetting() => Setting.Save(SettingPath);

        /// <summary>The direct shape type of that name, or null.</summary>
        internal static DirectShapeType GetDirectShapeTypeByName(Document doc, string name) =>
            new FilteredElementCollector(doc).OfClass(typeof(DirectShapeType)).Cast<DirectShapeType>().FirstOrDefault(t => t.Name == name);

        /// <summary>The point's projection on the nearest line when it lies within the distance, else the point.</summary>
        internal static XYZ NearestPoint(XYZ point, List<Line> lines, double distance)
        {
            XYZ nearest = lines.Select(l => l.Project(point)?.XYZPoint).Where(p => p != null).OrderBy(p => p.DistanceTo(point)).FirstOrDefault();
            return nearest != null && nearest.DistanceTo(point) <= distance ? nearest : point;
        }
    }

    /// <summary>
    /// 垫层设置: each bed course's entry (its element id in material) with its layer elements.
    /// </summary>
    internal class BedCourseSetting
    {
        internal List<BedCourseLayer> bedCourseLayerList = new List<BedCourseLayer>();
        /// <summary>1: an oblique tile layout starts from the projection of the floor bases.</summary>
        internal int ExcludeFloorDepWhenOblique;

        internal static BedCourseSetting Load(string path)
        {
            BedCourseSetting s = new BedCourseSetting();
            if (!File.Exists(path)) return s;
            s.ExcludeFloorDepWhenOblique = (int?)XDocument.Load(path).Root.Attribute("excludeFloorDepWhenOblique") ?? 0;
            s.bedCourseLayerList = XDocument.Load(path).Root.Elements("BedCourse").Select(e => new BedCourseLayer
            {
                material = (string)e.Attribute("material"),
                index = (int?)e.Attribute("index") ?? 0,
                depth = (int?)e.Attribute("depth") ?? 0,
                children = e.Elements("Child").Select(c => c.Value).ToList()
            }).ToList();
            return s;
        }

        internal void Save(string path)
        {
            new XDocument(new XElement("BedCourseSetting", bedCourseLayerList.Select(l => new XElement("BedCourse",
                new XAttribute("material", l.material ?? ""), new XAttribute("index", l.index), new XAttribute("depth", l.depth),
                l.children.Select(c => new XElement("Child", c)))))).Save(path);
        }
    }
}
