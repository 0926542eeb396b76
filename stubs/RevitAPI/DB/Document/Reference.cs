// Stand-in for Revit's Autodesk.Revit.DB.Reference: a picked or referenced element (and the point picked on it).
namespace Autodesk.Revit.DB
{
    public partial class Reference
    {
        public Reference(Element element) { ElementId = element.Id; }
        internal Reference(XYZ point) { ElementId = ElementId.InvalidElementId; GlobalPoint = point; }
        internal Reference(ElementId id, XYZ point) { ElementId = id; GlobalPoint = point; }

        public ElementId ElementId { get; }
        public ElementId LinkedElementId { get; internal set; } = ElementId.InvalidElementId;
        public XYZ GlobalPoint { get; }
        public UV UVPoint { get; internal set; }
        public GeometryObject GeometryObject { get; internal set; }
        /// <summary>This reference (into a linked model) as seen from the host document through the link.</summary>
        public Reference CreateLinkReference(RevitLinkInstance linkInstance) =>
            new Reference(linkInstance.Id, GlobalPoint == null ? null : linkInstance.GetTotalTransform().OfPoint(GlobalPoint)) { LinkedElementId = ElementId, GeometryObject = GeometryObject };
    }
}
