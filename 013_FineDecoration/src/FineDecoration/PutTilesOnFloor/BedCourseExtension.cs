using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using EvroVik;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 区域创建垫层
    /// </summary>
    internal static class BedCourseExtension
    {
        /// <summary>
        /// A bed course like the reference (a floor of its type on its level) on the loop, with
        /// an entry of its own in the settings, its layers not yet copied.
        /// </summary>
        internal static Element CreateBedCourseByRegion(this List<XYZ> loop, PlaneFrame pf, Element reference)
        {
            Document doc = reference.Document;
            CurveArray profile = new CurveArray();
            for (int i = 0; i < loop.Count; i++)
                profile.Append(Line.CreateBound(pf.Project(loop[i]), pf.Project(loop[(i + 1) % loop.Count])));
            Floor floor = doc.Create.NewFloor(profile, doc.GetElement(reference.GetTypeId()) as FloorType, doc.GetElement(reference.LevelId) as Level, false);
            BedCourseLayer like = Utils.Setting.bedCourseLayerList.FirstOrDefault(l => l.material == reference.Id.IntegerValue.ToString());
            Utils.Setting.bedCourseLayerList.Add(new BedCourseLayer { material = floor.Id.IntegerValue.ToString(), index = like?.index ?? 0, depth = like?.depth ?? 0 });
            Utils.SaveSetting();
            return floor;
        }
    }
}
