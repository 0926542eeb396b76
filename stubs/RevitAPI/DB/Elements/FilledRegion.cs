// Stand-in for Revit's Autodesk.Revit.DB.FilledRegion: a region of a view filled by its type's pattern.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FilledRegion : Element
    {
        readonly List<CurveLoop> boundaries = new List<CurveLoop>();

        public static FilledRegion Create(Document document, ElementId typeId, ElementId viewId, IList<CurveLoop> boundaries)
        {
            document.CheckModifiable();
            FilledRegion region = new FilledRegion { TypeId = typeId, OwnerViewId = viewId };
            region.boundaries.AddRange(boundaries);
            return document.AddNew(region, BuiltInCategory.OST_DetailComponents);
        }
    }
}
