// Stand-in for Revit's Autodesk.Revit.DB.RevitLinkType: the type of linked model instances.
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class RevitLinkType : ElementType
    {
        /// <summary>An instance of the type has its linked model loaded.</summary>
        public static bool IsLoaded(Document document, ElementId typeId) =>
            new FilteredElementCollector(document).OfClass(typeof(RevitLinkInstance)).Cast<RevitLinkInstance>().Any(l => l.GetTypeId() == typeId && l.GetLinkDocument() != null);
    }
}
