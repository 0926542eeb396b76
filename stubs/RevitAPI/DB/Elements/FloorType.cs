// Stand-in for Revit's Autodesk.Revit.DB.FloorType.
namespace Autodesk.Revit.DB
{
    public partial class FloorType : ElementType
    {
        /// <summary>A foundation slab's type is in the Structural Foundations category.</summary>
        public bool IsFoundationSlab => Category?.BuiltInCategory == BuiltInCategory.OST_StructuralFoundation;
    }
}
