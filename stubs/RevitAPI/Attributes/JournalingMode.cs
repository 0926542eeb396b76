// Stand-in for Revit's Autodesk.Revit.Attributes.JournalingMode.
namespace Autodesk.Revit.Attributes
{
    public enum JournalingMode
    {
        UsingCommandData,
        NoCommandData,
    }
}
