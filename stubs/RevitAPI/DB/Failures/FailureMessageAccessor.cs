// Stand-in for Revit's Autodesk.Revit.DB.FailureMessageAccessor: one warning or error of a transaction.
namespace Autodesk.Revit.DB
{
    public partial class FailureMessageAccessor
    {
        internal FailureMessageAccessor(FailureSeverity severity) { severity_ = severity; }
        private readonly FailureSeverity severity_;
        public FailureSeverity GetSeverity() => severity_;
    }
}
