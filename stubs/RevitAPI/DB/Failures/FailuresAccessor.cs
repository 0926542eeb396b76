// Stand-in for Revit's Autodesk.Revit.DB.FailuresAccessor: the failures of a transaction being committed (the stand-in raises none).
using System.Collections.Generic;

namespace Autodesk.Revit.DB
{
    public partial class FailuresAccessor
    {
        internal readonly List<FailureMessageAccessor> Messages = new List<FailureMessageAccessor>();
        internal FailuresAccessor(Document document) { Document = document; }
        public Document Document { get; }
        public IList<FailureMessageAccessor> GetFailureMessages() => new List<FailureMessageAccessor>(Messages);
        public FailureSeverity GetSeverity() => Messages.Count == 0 ? FailureSeverity.None : FailureSeverity.Warning;
        public void DeleteWarning(FailureMessageAccessor failure) => Messages.Remove(failure);
    }
}
