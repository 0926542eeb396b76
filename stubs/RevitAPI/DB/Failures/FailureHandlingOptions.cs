// Stand-in for Revit's Autodesk.Revit.DB.FailureHandlingOptions: how a transaction treats failures on commit.
namespace Autodesk.Revit.DB
{
    public partial class FailureHandlingOptions
    {
        /// <summary>The stand-in's transactions report no failures: the preprocessor is never asked.</summary>
        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor) => this;
    }
}
