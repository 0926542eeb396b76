// Stand-in for Revit's Autodesk.Revit.DB.FailureHandlingOptions: how a transaction treats failures on commit.
namespace Autodesk.Revit.DB
{
    public partial class FailureHandlingOptions
    {
        internal IFailuresPreprocessor Preprocessor;
        public FailureHandlingOptions SetFailuresPreprocessor(IFailuresPreprocessor preprocessor) { Preprocessor = preprocessor; return this; }
        public IFailuresPreprocessor GetFailuresPreprocessor() => Preprocessor;
        public FailureHandlingOptions SetClearAfterRollback(bool clear) { ClearAfterRollback = clear; return this; }
        public bool GetClearAfterRollback() => ClearAfterRollback;
        public FailureHandlingOptions SetForcedModalHandling(bool forced) { ForcedModalHandling = forced; return this; }
        public bool GetForcedModalHandling() => ForcedModalHandling;
        public FailureHandlingOptions SetDelayedMiniWarnings(bool delayed) => this;
        internal bool ClearAfterRollback, ForcedModalHandling = true;
    }
}
