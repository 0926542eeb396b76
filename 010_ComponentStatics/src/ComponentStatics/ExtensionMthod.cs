/*
 * Extension helpers that classify line endpoints and points by position in the XY plane and
 * compare lines and doubles within a tolerance. The up and left endpoint indices come from
 * isUpPoint and isLeftPoint, the low and right indices are the other end, and the side tests use
 * the sign of a 2D cross product.
 */
namespace ComponentStatics
{
  using Autodesk.Revit.DB;
  using System.Diagnostics;

  internal static partial class LineExtensionMethod
  {
    /// <summary>
    /// 获取上点端点标号.
    /// </summary>
    /// <param name="line">线.</param>
    /// <returns>上点端点标号.</returns>
    public static int getUpPointIndex(this Line line)
    {
      Debug.Assert(line != null, "line 参数不能为 NULL");

      // End 0 is up when its Y is larger, or when Y is within 0.001 and its X is smaller; e.g.
      // (0,0)-(5,0) gives 0 and (0,0)-(0,5) gives 1.
      bool p0IsUp = line.GetEndPoint(0).isUpPoint(line.GetEndPoint(1)); // GetEndPoint(0)是否上的点
      int p0IsUpEI = p0IsUp == true ? 0 : 1; // 0是上的点   1是下的点
      return p0IsUpEI;
    }

    /// <summary>
    /// 获取线上的点.
    /// </summary>
    /// <param name="line">线.</param>
    /// <returns>上点.</returns>
    public static XYZ getUpPoint(this Line line)
    {
      Debug.Assert(line != null, "line 参数不能为 NULL");

      return line.GetEndPoint(line.getUpPointIndex());
    }

    /// <summary>
    /// 获取下点端点标号.
    /// </summary>
    /// <param name="line">线.</param>
    /// <returns>下点端点标号.</returns>
    public static int getLowPointIndex(this Line line)
    {
      Debug.Assert(line != null, "line 参数不能为 NULL");

      // Always the opposite index, so up and low never name the same end.
      int p0LowEI = line.getUpPointIndex() == 0 ? 1 : 0;
      return p0LowEI;
    }

    /// <summary>
    /// 获取下点.
    /// </summary>
    /// <param name="line">线.</param>
    /// <returns>下点.</returns>
    public static XYZ getLowPoint(this Line line)
    {
      Debug.Assert(line != null, "line 参数不能为 NULL");

      return line.GetEndPoint(line.getLowPointIndex());
    }

    /// <summary>
    /// 获取左点端点标号.
    /// </summary>
    /// <param name="line">线.</param>
    /// <returns>左点端点标号.</returns>
    public static int getLeftPointIndex(this Line line)
    {
      Debug.Assert(line != null, "line 参数不能为 NULL");

      // End 0 is left when its X is smaller, or when X is within 0.001 and its Y is larger, so the
      // top end of a vertical line counts as left.
      bool p0IsLeft = line.GetEndPoint(0).isLeftPoint(line.GetEndPoint(1));
      int p0LeftEI = p0IsLeft == true ? 0 : 1;
      return p0LeftEI;
    }

    /// <summary>
    /// 获取右点端点标号.
    /// </summary>
    /// <param name="line">线.</param>
    /// <returns>右点端点标号.</returns>
    public static int getRightPointIndex(this Line line)
    {
      Debug.Assert(line != null, "line 参数不能为 NULL");

      int p0LeftEI = line.getLeftPointIndex() == 0 ? 1 : 0;
      return p0LeftEI;
    }

    /// <summary>
    /// 判断点是否在线上.
    /// </summary>
    /// <param name="line">线.</param>
    /// <param name="p">点.</param>
    /// <returns>判断结果.</returns>
    public static bool isPointInLineNotBound(this Line line, XYZ p)
    {
      Debug.Assert(line != null, "line 参数不能为 NULL");
      Debug.Assert(p != null, "p 参数不能为 NULL");

      // A distance below 0.01 counts as on the line, but a point at either endpoint returns false,
      // so only interior points match.
      double distance = line.Distance(p);
      bool b = distance.isAlmostEqualTo(0, 0.01);

      var p0 = line.GetEndPoint(0);
      var p1 = line.GetEndPoint(1);
      if (p.IsAlmostEqualTo(p0)) return false;
      if (p.IsAlmostEqualTo(p1)) return false;

      return b;
    }

    /// <summary>
    /// 两线是否相同.
    /// </summary>
    /// <param name="line">线.</param>
    /// <param name="inputLine">要比较的线.</param>
    /// <returns>是(True), 否(False).</returns>
    public static bool isAlmostEqualTo(this Line line, Line inputLine)
    {
      Debug.Assert(line != null, "line 参数不能为 NULL");
      Debug.Assert(inputLine != null, "inputLine 参数不能为 NULL");

      XYZ p0 = line.GetEndPoint(0);
      XYZ p1 = line.GetEndPoint(1);
      XYZ ip0 = inputLine.GetEndPoint(0);
      XYZ ip1 = inputLine.GetEndPoint(1);
      bool r0 = p0.IsAlmostEqualTo(ip0) && p1.IsAlmostEqualTo(ip1);
      bool r1 = p0.IsAlmostEqualTo(ip1) && p1.IsAlmostEqualTo(ip0);
      return r0 || r1;
    }

    /// <summary>
    /// 线是否在输入线的左边.
    /// </summary>
    /// <param name="thisLine">线.</param>
    /// <param name="line">线.</param>
    /// <returns>
    /// 左true，右false.
    /// </returns>
    public static bool isLeftTo(this Line thisLine, Line line)
    {
      Debug.Assert(thisLine != null, "thisLine 参数不能为 NULL");
      Debug.Assert(line != null, "line 参数不能为 NULL");

      XYZ pt01 = thisLine.getLeftPoint();
      XYZ pt02 = thisLine.getRightPoint();
      // vl points from thisLine's left end to its right end, and bVl flags an almost zero XYPoint.
      XYZ vl = pt02.Subtract(pt01); 
      bool bVl = vl.XYPoint().isAlmostEqualTo(XYZ.Zero);

      XYZ pt11 = line.getLeftPoint();
      bool bPt11 = thisLine.isLeftTo(pt11);
      // pt12 is whichever end of line is not its left point, so vt runs from that left point to
      // the other end.
      XYZ pt12 = line.GetEndPoint(0).IsAlmostEqualTo(pt11) ? line.GetEndPoint(1) : line.GetEndPoint(0);
      XYZ vt = pt12.Subtract(pt11);
      bool bVt = vt.XYPoint().isAlmostEqualTo(XYZ.Zero);
      // Only when both vectors are almost zero in XYPoint does the answer fall back to the point
      // test on pt11.
      if (bVl && bVt) return bPt11;

      // Otherwise the result is whether the two vectors oppose each other, judged by a negative
      // getDotProduct.
      return vl.getDotProduct(vt) < 0;
    }

    /// <summary>
    /// 点是否在输入线的左边.
    /// </summary>
    /// <param name="thisLine">线.</param>
    /// <param name="point">点.</param>
    /// <returns>左true，右false.</returns>
    public static bool isLeftTo(this Line thisLine, XYZ point)
    {
      Debug.Assert(thisLine != null, "thisLine 参数不能为 NULL");
      Debug.Assert(point != null, "point 参数不能为 NULL");

      XYZ pt01 = thisLine.getLeftPoint(); // 端点1
      XYZ pt02 = thisLine.getRightPoint(); // 端点2
      // Z of (point − left) × (right − left): for (0,0)-(1,0), point (0,-1) gives 0·0 − (−1)·1 = 1
      // and returns true, (0,1) gives −1 and returns false, and points on the line return false.
      bool b = ((point.X - pt01.X) * (pt02.Y - pt01.Y)) - ((point.Y - pt01.Y) * (pt02.X - pt01.X)) > 0;
      return b;
    }
  }

  internal static partial class XYZExtensionMethod
  {
    /// <summary>
    /// 两点是否上点.
    /// </summary>
    /// <param name="point0">点.</param>
    /// <param name="point">另一点.</param>
    /// <returns>是否上点.</returns>
    public static bool isUpPoint(this XYZ point0, XYZ point)
    {
      Debug.Assert(point0 != null, "point0 参数不能为 NULL");
      Debug.Assert(point != null, "point 参数不能为 NULL");

      if (point0.Y.isAlmostEqualTo(point.Y))
      {
        // With Y within 0.001 the smaller X counts as up; equal X returns false.
        if (point0.X < point.X) return true;
        return false;
      }
      if (point0.Y > point.Y) return true;
      return false;
    }

    /// <summary>
    /// 两点是否左点.
    /// </summary>
    /// <param name="point0">点.</param>
    /// <param name="point">另一点.</param>
    /// <returns>是否左点.</returns>
    public static bool isLeftPoint(this XYZ point0, XYZ point)
    {
      Debug.Assert(point0 != null, "point0 参数不能为 NULL");
      Debug.Assert(point != null, "point 参数不能为 NULL");

      if (point0.X.isAlmostEqualTo(point.X))
      {
        // With X within 0.001 the larger Y counts as left; equal Y returns false.
        if (point0.Y > point.Y) return true;
        return false;
      }
      if (point0.X < point.X) return true;
      return false;
    }

    /// <summary>
    /// 点是否在输入线的左边.
    /// </summary>
    /// <param name="point0">点.</param>
    /// <param name="line">线.</param>
    /// <returns>left true, right false</returns>
    public static bool isLeftPoint(this XYZ point0, Line line)
    {
      Debug.Assert(point0 != null, "point0 参数不能为 NULL");
      Debug.Assert(line != null, "line 参数不能为 NULL");

      XYZ pint01 = line.getLeftPoint();
      XYZ pint02 = line.getRightPoint();
      // Same cross-product sign test as Line.isLeftTo(XYZ), reached from the point side.
      double d = ((point0.X - pint01.X) * (pint02.Y - pint01.Y)) -
                ((point0.Y - pint01.Y) * (pint02.X - pint01.X));
      return d > 0;
    }
  }

  internal static class DoubleExtensionMesthod
  {
    public static bool isAlmostEqualTo(this double num, double a, double tor = 0.001)
    {
      // Both differences must be strictly below tor: with the default 0.001, 1.0 and 1.0005 are
      // equal, 1.0 and 1.002 are not, and NaN on either side gives false.
      return (num - a) < tor && (a - num) < tor;
    }
  }
}
