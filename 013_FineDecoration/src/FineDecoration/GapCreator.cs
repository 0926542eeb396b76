using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace FineDecoration
{
    /// <summary>
    /// 砖缝创建: base for the creators of the gap between tiles.
    /// </summary>
    abstract class GapCreator : RvtElementCreator
    {
        protected readonly Document doc;

        protected GapCreator(Document doc, IEnumerable<DecGeoData> tileDatas) : base(tileDatas)
        {
            this.doc = doc;
        }
    }
}
