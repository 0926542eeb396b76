// Stand-in for Revit's Autodesk.Revit.UI.Events.IdlingEventArgs (the namespace is imported by the parts).
namespace Autodesk.Revit.UI.Events
{
    public partial class IdlingEventArgs : Autodesk.Revit.DB.Events.RevitAPIEventArgs
    {
    }
}
