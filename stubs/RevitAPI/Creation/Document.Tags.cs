// Stand-in for Revit's Autodesk.Revit.Creation.Document (part 017's members): room tags and element tags.
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Architecture;

namespace Autodesk.Revit.Creation
{
    public partial class Document
    {
        public RoomTag NewRoomTag(LinkElementId roomId, UV point, ElementId viewId)
        {
            Doc.CheckModifiable();
            RoomTag tag = new RoomTag { TaggedRoomId = roomId.HostElementId, OwnerViewId = viewId };
            tag.location = new LocationPoint(new XYZ(point.U, point.V, 0), 0);
            return Doc.AddNew(tag, null);
        }

        /// <summary>
        /// This stub ignores addLeader and tagMode; Revit uses them for the leader and for what
        /// gets tagged.
        /// </summary>
        public IndependentTag NewTag(View view, Element elementToTag, bool addLeader, TagMode tagMode, TagOrientation tagOrientation, XYZ pnt)
        {
            Doc.CheckModifiable();
            IndependentTag tag = new IndependentTag { TaggedLocalElementId = elementToTag.Id, TagOrientation = tagOrientation, TagHeadPosition = pnt, OwnerViewId = view.Id };
            tag.location = new LocationPoint(pnt, 0);
            return Doc.AddNew(tag, null);
        }
    }
}
