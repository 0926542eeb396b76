// Stand-in for Revit's Autodesk.Revit.Attributes.TransactionMode.
namespace Autodesk.Revit.Attributes
{
    public enum TransactionMode
    {
        Automatic,
        Manual,
        ReadOnly,
    }
}
