// Stand-in for Revit's Autodesk.Revit.DB.Architecture.RoomTag: a room's tag in a view.
namespace Autodesk.Revit.DB.Architecture
{
    public partial class RoomTag : Element
    {
        public Room Room => Document?.GetElement(TaggedRoomId) as Room;
        public ElementId TaggedRoomId { get; internal set; }
    }
}
