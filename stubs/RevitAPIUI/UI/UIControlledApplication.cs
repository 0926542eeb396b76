// Stand-in for Revit's Autodesk.Revit.UI.UIControlledApplication: what an add-in application gets at start-up.
namespace Autodesk.Revit.UI
{
    public partial class UIControlledApplication
    {
        internal UIControlledApplication(UIApplication application) { UIApplication = application; }
        internal UIApplication UIApplication;
    }
}
