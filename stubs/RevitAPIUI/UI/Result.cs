// Stand-in for Revit's Autodesk.Revit.UI.Result: what a command returns.
namespace Autodesk.Revit.UI
{
    public enum Result
    {
        Failed = -1,
        Succeeded = 0,
        Cancelled = 1,
    }
}
