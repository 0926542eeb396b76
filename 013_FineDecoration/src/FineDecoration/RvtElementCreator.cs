/*
 * Abstract base for element creators. The constructor accepts decoration data without storing it,
 * and subclasses implement CreateDecElements.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace FineDecoration
{
    abstract class RvtElementCreator
    {
        public RvtElementCreator(IEnumerable<DecGeoData> decgeoDatas)
        {

        }
        public abstract void CreateDecElements();
    }
}
