// Stand-in for Revit's Autodesk.Revit.DB.Architecture.Room.
namespace Autodesk.Revit.DB.Architecture
{
    public partial class Room : SpatialElement
    {
    }
}
