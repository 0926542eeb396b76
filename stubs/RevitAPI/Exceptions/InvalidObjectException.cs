// Stand-in for Revit's Autodesk.Revit.Exceptions.InvalidObjectException.
namespace Autodesk.Revit.Exceptions
{
    public partial class InvalidObjectException : InvalidOperationException
    {
        public InvalidObjectException() { }
        public InvalidObjectException(string message) : base(message) { }
    }
}
