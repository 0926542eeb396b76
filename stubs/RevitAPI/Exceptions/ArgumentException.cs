// Stand-in for Revit's Autodesk.Revit.Exceptions.ArgumentException.
namespace Autodesk.Revit.Exceptions
{
    public partial class ArgumentException : ApplicationException
    {
        public ArgumentException() { }
        public ArgumentException(string message) : base(message) { }
    }
}
