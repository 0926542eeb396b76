// Stand-in for Revit's Autodesk.Revit.Exceptions.ModificationOutsideTransactionException.
namespace Autodesk.Revit.Exceptions
{
    public partial class ModificationOutsideTransactionException : InvalidOperationException
    {
        public ModificationOutsideTransactionException() { }
        public ModificationOutsideTransactionException(string message) : base(message) { }
    }
}
