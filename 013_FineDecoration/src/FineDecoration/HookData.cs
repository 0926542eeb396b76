using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Hook on a main keel: its point and the keel direction there.
    /// </summary>
    class HookData : PointLocData
    {
        public HookData(XYZ locPoint, XYZ keelDir) : base(locPoint, keelDir)
        {
        }
    }
}
