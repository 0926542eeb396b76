// Stand-in for Revit's Autodesk.Revit.Exceptions.ArgumentOutOfRangeException.
namespace Autodesk.Revit.Exceptions
{
    public partial class ArgumentOutOfRangeException : ArgumentException
    {
        public ArgumentOutOfRangeException() { }
        public ArgumentOutOfRangeException(string message) : base(message) { }
    }
}
