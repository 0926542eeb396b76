using System.Linq;
using Autodesk.Revit.DB;

namespace FineDecoration.PutTilesOnFloor
{
    /// <summary>
    /// 垫层原材: one layer element of a bed course; its parameters 垫层位置 (the layer's place),
    /// 材质名称 (its material) and 区域ID (the bed course it belongs to).
    /// </summary>
    internal class BedCourseMaterial
    {
        internal Element element;
        internal int layerIndex;
        internal string material;
        internal ElementId regionID;

        public BedCourseMaterial(Element element)
        {
            this.element = element;
            layerIndex = element.LookupParameter("垫层位置")?.AsInteger() ?? 0;
            material = element.LookupParameter("材质名称")?.AsString() ?? element.Name;
            regionID = element.LookupParameter("区域ID")?.AsElementId() ?? ElementId.InvalidElementId;
        }

        /// <summary>
        /// A copy of the layer with the material, for the bed course regionID: the copy is listed
        /// among that bed course's children in the settings.
        /// </summary>
        public BedCourseMaterial Duplicate(string material, ElementId regionID)
        {
            Document doc = element.Document;
            Element copy = doc.GetElement(ElementTransformUtils.CopyElement(doc, element.Id, XYZ.Zero).First());
            copy.LookupParameter("材质名称")?.Set(material);
            copy.LookupParameter("区域ID")?.Set(regionID);
            Utils.Setting.bedCourseLayerList.FirstOrDefault(l => l.material == regionID.IntegerValue.ToString())?.children.Add(copy.Id.IntegerValue.ToString());
            Utils.SaveSetting();
            return new BedCourseMaterial(copy);
        }
    }
}
