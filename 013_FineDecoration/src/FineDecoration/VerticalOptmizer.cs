/*
 * Abstract CrossPointOptimizer that keeps a WayToDiv value, div, for its subclasses.
 */
using EvroVik;
using Autodesk.Revit.DB;
namespace FineDecoration
{
    abstract partial class VerticalOptmizer : CrossPointOptimizer
    {
        protected WayToDiv div;
    }
}
