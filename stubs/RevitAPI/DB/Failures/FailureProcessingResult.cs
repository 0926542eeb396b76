// Stand-in for Revit's Autodesk.Revit.DB.FailureProcessingResult. Add new members at the end.
namespace Autodesk.Revit.DB
{
    public enum FailureProcessingResult
    {
        Continue,
        ProceedWithRollBack,
        ProceedWithCommit,
        WaitForUserInput,
    }
}
