using Autodesk.Revit.DB;

namespace BriveTro
{
    public static class FailureHandlingHelper
    {
        /// <summary>Lets the transaction commit through warnings: its failures preprocessor continues.</summary>
        public static void FailureDefault(Transaction tran)
        {
            FailureHandlingOptions options = tran.GetFailureHandlingOptions();
            options.SetFailuresPreprocessor(new MepProjects.FailuresPreprocessor(FailureProcessingResult.Continue));
            tran.SetFailureHandlingOptions(options);
        }
    }
}
