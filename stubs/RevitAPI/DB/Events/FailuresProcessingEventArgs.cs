// Stand-in for Revit's Autodesk.Revit.DB.Events.FailuresProcessingEventArgs: the failures of a transaction being committed.
namespace Autodesk.Revit.DB.Events
{
    public partial class FailuresProcessingEventArgs : RevitAPIEventArgs
    {
        private readonly FailuresAccessor accessor;
        internal FailuresProcessingEventArgs(FailuresAccessor accessor) { this.accessor = accessor; }
        public FailuresAccessor GetFailuresAccessor() => accessor;
        public void SetProcessingResult(FailureProcessingResult result) { }
    }
}
