using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Hanger on a minor keel: its point and the keel direction there.
    /// </summary>
    class HangData : PointLocData
    {
        public HangData(XYZ locPoint, XYZ keelDir) : base(locPoint, keelDir)
        {
        }
    }
}
