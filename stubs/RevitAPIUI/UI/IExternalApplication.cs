// Stand-in for Revit's Autodesk.Revit.UI.IExternalApplication: an add-in started with the host.
namespace Autodesk.Revit.UI
{
    public partial interface IExternalApplication
    {
        Result OnStartup(UIControlledApplication application);
        Result OnShutdown(UIControlledApplication application);
    }
}
