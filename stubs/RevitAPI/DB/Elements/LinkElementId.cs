// Stand-in for Revit's Autodesk.Revit.DB.LinkElementId: an element of the host document (or of a link).
namespace Autodesk.Revit.DB
{
    public partial class LinkElementId
    {
        public LinkElementId(ElementId hostElementId) { HostElementId = hostElementId; }
        public ElementId HostElementId { get; }
    }
}
