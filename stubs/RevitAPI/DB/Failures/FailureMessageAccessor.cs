// Stand-in for Revit's Autodesk.Revit.DB.FailureMessageAccessor: one warning or error of a transaction.
namespace Autodesk.Revit.DB
{
    public partial class FailureMessageAccessor
    {
        internal FailureMessageAccessor(FailureSeverity severity, string text) { severity_ = severity; text_ = text; }
        private readonly FailureSeverity severity_; private readonly string text_;
        public FailureSeverity GetSeverity() => severity_;
        public string GetDescriptionText() => text_;
    }
}
