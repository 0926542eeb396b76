// Stand-in for Revit's Autodesk.Revit.DB.Fabrication.FabricationSaveJobOptions (the namespace is imported by the parts).
namespace Autodesk.Revit.DB.Fabrication
{
    public partial class FabricationSaveJobOptions
    {
    }
}
