namespace ComponentStatics
{
  using Autodesk.Revit.DB;
  using System.Diagnostics;

  internal static partial class LineExtensionMethod
  {
    /// <summary>
    /// 获取左点.
    /// </summary>
    public static XYZ getLeftPoint(this Line line)
    {
      Debug.Assert(line != null, "line 参数不能为 NULL");

      return line.GetEndPoint(line.getLeftPointIndex());
    }

    /// <summary>
    /// 获取右点.
    /// </summary>
    public static XYZ getRightPoint(this Line line)
    {
      Debug.Assert(line != null, "line 参数不能为 NULL");

      return line.GetEndPoint(line.getRightPointIndex());
    }
  }

  internal static partial class XYZExtensionMethod
  {
    /// <summary>
    /// 投影到XY平面 (Z = 0).
    /// </summary>
    public static XYZ XYPoint(this XYZ point)
    {
      return new XYZ(point.X, point.Y, 0);
    }

    /// <summary>
    /// 两点是否相同: each coordinate within tor, as the double comparison.
    /// </summary>
    public static bool isAlmostEqualTo(this XYZ point0, XYZ point, double tor = 0.001)
    {
      return point0.X.isAlmostEqualTo(point.X, tor) && point0.Y.isAlmostEqualTo(point.Y, tor) && point0.Z.isAlmostEqualTo(point.Z, tor);
    }

    /// <summary>
    /// 点积.
    /// </summary>
    public static double getDotProduct(this XYZ v0, XYZ v1)
    {
      return v0.DotProduct(v1);
    }
  }
}
