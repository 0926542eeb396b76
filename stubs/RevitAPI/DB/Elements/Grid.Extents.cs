// Stand-in for Revit's Autodesk.Revit.DB.Grid (part 017's members).
namespace Autodesk.Revit.DB
{
    public partial class Grid
    {
        /// <summary>The stand-in's grids have no view extents: nothing to widen.</summary>
        public void Maximize3DExtents() { }
    }
}
