using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Plumbing;

namespace BriveTro
{
    /// <summary>
    /// A pipe's section: the pipe, its direction and its section points (GroupPipe fills them).
    /// </summary>
    public class pipeSeries
    {
        public Pipe p;
        public XYZ vector;
        public SectionPoints intersec = new SectionPoints();

        /// <summary>The pipe's location curve.</summary>
        public Curve c
        {
            get { return (p.Location as LocationCurve).Curve; }
        }

        /// <summary>The pipe's direction, a unit vector from its start to its end.</summary>
        public XYZ virtualize()
        {
            return (c.GetEndPoint(1) - c.GetEndPoint(0)).Normalize();
        }
    }
}
