// Stand-in for Revit's Autodesk.Revit.Exceptions.ArgumentsInconsistentException.
namespace Autodesk.Revit.Exceptions
{
    public partial class ArgumentsInconsistentException : ArgumentException
    {
        public ArgumentsInconsistentException() { }
        public ArgumentsInconsistentException(string message) : base(message) { }
    }
}
