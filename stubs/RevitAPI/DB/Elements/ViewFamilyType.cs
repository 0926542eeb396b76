// Stand-in for Revit's Autodesk.Revit.DB.ViewFamilyType: the type of views (floor plan, 3D, section...).
namespace Autodesk.Revit.DB
{
    public partial class ViewFamilyType : ElementType
    {
        public ViewFamily ViewFamily { get; internal set; }
    }
}
