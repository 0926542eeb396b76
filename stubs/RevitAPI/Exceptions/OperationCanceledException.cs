// Stand-in for Revit's Autodesk.Revit.Exceptions.OperationCanceledException.
namespace Autodesk.Revit.Exceptions
{
    public partial class OperationCanceledException : ApplicationException
    {
        public OperationCanceledException() { }
        public OperationCanceledException(string message) : base(message) { }
    }
}
