// Stand-in for Revit's Autodesk.Revit.DB.IFailuresPreprocessor: handles a transaction's failures before they are shown.
namespace Autodesk.Revit.DB
{
    public partial interface IFailuresPreprocessor
    {
        FailureProcessingResult PreprocessFailures(FailuresAccessor failuresAccessor);
    }
}
