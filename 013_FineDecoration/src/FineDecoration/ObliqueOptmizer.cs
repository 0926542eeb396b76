using Autodesk.Revit.DB;
namespace FineDecoration
{
    /// <summary>
    /// Abstract; declares no members of its own beyond those of CrossPointOptimizer.
    /// </summary>
    abstract partial class ObliqueOptmizer : CrossPointOptimizer
    {
    }
}
