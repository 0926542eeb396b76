using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Derrick (hanging rod) above a main keel: its point and the keel direction there.
    /// </summary>
    class DerrickData : PointLocData
    {
        public DerrickData(XYZ locPoint, XYZ keelDir) : base(locPoint, keelDir)
        {
        }
    }
}
