// Stand-in for Revit's Autodesk.Revit.Exceptions.ApplicationException.
namespace Autodesk.Revit.Exceptions
{
    public partial class ApplicationException : System.ApplicationException
    {
        public ApplicationException() { }
        public ApplicationException(string message) : base(message) { }
    }
}
