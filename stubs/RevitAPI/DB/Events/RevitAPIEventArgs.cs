// Stand-in for Revit's Autodesk.Revit.DB.Events.RevitAPIEventArgs: the base of the API's event arguments.
namespace Autodesk.Revit.DB.Events
{
    public partial class RevitAPIEventArgs : System.EventArgs
    {
    }
}
