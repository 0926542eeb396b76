// Stand-in for Revit's Autodesk.Revit.UI.ExternalEventRequest: the answer to ExternalEvent.Raise.
namespace Autodesk.Revit.UI
{
    public enum ExternalEventRequest
    {
        Accepted,
        Pending,
        Denied,
        TimedOut
    }
}
