// Stand-in for Revit's Autodesk.Revit.DB.FailureSeverity. Add new members at the end.
namespace Autodesk.Revit.DB
{
    public enum FailureSeverity
    {
        None,
        Warning,
        Error,
        DocumentCorruption,
    }
}
