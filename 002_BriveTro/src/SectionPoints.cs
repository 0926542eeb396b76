using Autodesk.Revit.DB;

namespace BriveTro
{
    /// <summary>
    /// Where a run's centre line crosses a cutting plane, and the rim points half a size above,
    /// below and to either side of it.
    /// </summary>
    public class SectionPoints
    {
        public XYZ position;
        public XYZ top;
        public XYZ bottom;
        public XYZ left;
        public XYZ right;
    }
}
