using Autodesk.Revit.DB;

namespace BriveTro
{
    /// <summary>
    /// An MEP run's section: the run, its direction and its section points (GroupMepCurve fills them).
    /// </summary>
    public class mepCurveSeries
    {
        public MEPCurve mepcv;
        public XYZ vector;
        public SectionPoints intersec = new SectionPoints();

        /// <summary>The run's location curve.</summary>
        public Curve c
        {
            get { return (mepcv.Location as LocationCurve).Curve; }
        }

        /// <summary>The run's direction, a unit vector from its start to its end.</summary>
        public XYZ Direction()
        {
            return (c.GetEndPoint(1) - c.GetEndPoint(0)).Normalize();
        }
    }
}
