// Stand-in for Revit's Autodesk.Revit.UI.IExternalCommand: a command the host runs.
using Autodesk.Revit.DB;

namespace Autodesk.Revit.UI
{
    public partial interface IExternalCommand
    {
        Result Execute(ExternalCommandData commandData, ref string message, ElementSet elements);
    }
}
