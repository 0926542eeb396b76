/*
 * Supplies the equality and ordering comparers that the geometry code passes to Distinct, GroupBy
 * and OrderBy. Each equality comparer returns 0 from GetHashCode, so those operators test every
 * pair through Equals, which tolerance-based equality needs since nearly equal values can hash
 * differently; the cost is quadratic work.
 */
namespace ComponentStatics
{
  using System;
  using System.Collections.Generic;
  using System.Diagnostics;
  using System.Linq;
  using Autodesk.Revit.DB;

  internal class RegionLoopEqCompare : IEqualityComparer<List<XYZ>>
  {
    public bool Equals(List<XYZ> x, List<XYZ> y)
    {
      Debug.Assert(x != null, "x 参数不能为 NULL");
      Debug.Assert(y != null, "y 参数不能为 NULL");

      // Empty lists are never equal, even to each other; order is ignored and only x is checked
      // against y, so [a,a,b] and [a,b,b] count as equal.
      if (x.Count == 0 || y.Count == 0) return false;
      if (x.Count != y.Count) return false;

      foreach (var point in x)
      {
        if (!y.Any(p => p.IsAlmostEqualTo(point)))
        {
          return false;
        }
      }
      return true;
    }

    public int GetHashCode(List<XYZ> obj)
    {
      return 0;
    }
  }

  internal class SameLineCompare : IEqualityComparer<Line>
  {
    public bool Equals(Line x, Line y)
    {
      Debug.Assert(x != null, "x 参数不能为 NULL");
      Debug.Assert(y != null, "y 参数不能为 NULL");

      XYZ point00 = x.GetEndPoint(0);
      XYZ point01 = x.GetEndPoint(1);
      XYZ point10 = y.GetEndPoint(0);
      XYZ point11 = y.GetEndPoint(1);

      // Endpoints may match in either order, so a line equals its reverse.
      bool r0 = point00.IsAlmostEqualTo(point10) && point01.IsAlmostEqualTo(point11);
      bool r1 = point00.IsAlmostEqualTo(point11) && point01.IsAlmostEqualTo(point10);
      return r0 || r1;
    }

    public int GetHashCode(Line obj)
    {
      return 0;
    }
  }
  internal class LineEqCompare : IEqualityComparer<Line>
  {
    public bool Equals(Line x, Line y)
    {
      Debug.Assert(x != null, "x 参数不能为 NULL");
      Debug.Assert(y != null, "y 参数不能为 NULL");
      return x.isAlmostEqualTo(y);
    }

    public int GetHashCode(Line obj)
    {
      return 0;
    }
  }

  /// <summary>
  /// Unbound lines are equal when they are one infinite line: y's origin and the point one unit
  /// along y both lie on x.
  /// </summary>
  internal class InfiniteLineEqCompare : IEqualityComparer<Line>
  {
    public bool Equals(Line x, Line y)
    {
      // Each distance must be below the 0.001 default tolerance.
      return x.Distance(y.Origin).isAlmostEqualTo(0) && x.Distance(y.Origin + y.Direction).isAlmostEqualTo(0);
    }

    public int GetHashCode(Line obj)
    {
      return 0;
    }
  }

  internal class XYZEqCompare : IEqualityComparer<XYZ>
  {
    public bool Equals(XYZ x, XYZ y)
    {
      Debug.Assert(x != null, "x 参数不能为 NULL");
      Debug.Assert(y != null, "y 参数不能为 NULL");
      return x.IsAlmostEqualTo(y);
    }

    public int GetHashCode(XYZ obj)
    {
      return 0;
    }
  }

  internal class DoubleEqCompare : IEqualityComparer<double>
  {
    public bool Equals(double x, double y)
    {
      // Exact comparison with no tolerance.
      return x == y;
    }

    public int GetHashCode(double obj)
    {
      return 0;
    }
  }

  internal class SweepXYZCompare : IComparer<XYZ>
  {
    public int Compare(XYZ x, XYZ y)
    {
      Debug.Assert(x != null, "x 参数不能为 NULL");
      Debug.Assert(y != null, "y 参数不能为 NULL");

      // Larger Y sorts first, then larger X when Y is within 0.001; Z is ignored. E.g. (0,5) comes
      // before (0,2), and (3,1) before (1,1).
      if (x.Y.isAlmostEqualTo(y.Y))
      {
        if (x.X.isAlmostEqualTo(y.X)) return 0;
        if (x.X < y.X) return 1;
        return -1;
      }
      else if (x.Y < y.Y) return 1;
      return -1;
    }
  }
}
