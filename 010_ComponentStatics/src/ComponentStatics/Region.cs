/*
 * Holds one traced face as three lists (corner points, element ids, walked half-edges), each
 * created empty so callers can add directly.
 */
using System.Collections.Generic;
using Autodesk.Revit.DB;

namespace ComponentStatics
{
  /// <summary>
  /// 区域.
  /// </summary>
  internal class Region
  {
    internal List<XYZ> xyzList;
    internal List<ElementId> idList;
    internal List<dEdge> dEgeList;

    public Region()
    {
      this.xyzList = new List<XYZ>();
      this.idList = new List<ElementId>();
      this.dEgeList = new List<dEdge>();
    }
  }
}
