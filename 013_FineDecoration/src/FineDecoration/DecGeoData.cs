/*
 * Empty abstract base shared by decoration data types such as KeelData and PointLocData.
 */
using Autodesk.Revit.DB;

namespace FineDecoration
{
    abstract class DecGeoData
    {
        protected DecGeoData()
        {

        }
    }
}
