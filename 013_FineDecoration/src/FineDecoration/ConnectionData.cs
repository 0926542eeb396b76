using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// Connection piece joining two keels: its point and the keel direction there.
    /// </summary>
    class ConnectionData : PointLocData
    {
        public ConnectionData(XYZ locPoint, XYZ keelDir) : base(locPoint, keelDir)
        {
        }
    }
}
