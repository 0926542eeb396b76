/*
 * One point of decoration data: a location and a keel direction. Both are set by the constructor
 * and can be replaced through properties that store any value, null included, without checks.
 */
using Autodesk.Revit.DB;

namespace FineDecoration
{
    class PointLocData : DecGeoData
    {
        private XYZ locPoint;
        private XYZ keelDir;

        public PointLocData(XYZ locPoint, XYZ keelDir)
        {
            this.locPoint = locPoint;
            this.keelDir = keelDir;
        }
        public XYZ KeelDir
        {
            get => keelDir; set {
                this.keelDir = value;
            }
        }
        public XYZ LocPoint
        {
            get => locPoint; set
            {
                this.locPoint = value;
            }
        }
    }
}
