// Stand-in for Revit's Autodesk.Revit.UI.IExternalEventHandler: the work an external event runs in the API context.
namespace Autodesk.Revit.UI
{
    public partial interface IExternalEventHandler
    {
        void Execute(UIApplication app);
        string GetName();
    }
}
