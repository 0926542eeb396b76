// Stand-in for Revit's Autodesk.Revit.DB.Options: how element geometry is asked for.
namespace Autodesk.Revit.DB
{
    public partial class Options
    {
        public bool ComputeReferences { get; set; }
        public ViewDetailLevel DetailLevel { get; set; } = ViewDetailLevel.Medium;
        public View View { get; set; }
    }
}
