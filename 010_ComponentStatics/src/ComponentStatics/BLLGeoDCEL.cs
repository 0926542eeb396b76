/*
 * Turns lines in the XY plane into a half-edge graph and traces its closed regions. getDCEL first
 * merges collinear overlapping lines along each infinite line. It then splits every merged line at
 * its crossings and stores each piece as a twin pair of half-edges tagged with the source
 * ElementId. getNextEdgeInfo links each half-edge's Next by the largest turning angle, and
 * getPrevEdgeInfo fills Prev only where Next stayed null. getAllRegions and getAllMinregions
 * collect point loops by walking the Next links, so those links must be set first, and cleanDecl
 * removes twin pairs whose Next is their own twin.
 */
namespace ComponentStatics
{
  using System;
  using System.Collections.Generic;
  using System.Linq;
  using Autodesk.Revit.DB;

  internal class BLLGeoDCEL
  {
    /// <summary>
    /// Filled through addVertex, which skips any point almost equal to one already stored.
    /// </summary>
    internal List<XYZ> vertexs;
    /// <summary>
    /// Half-edges are stored in pairs: addDoubleDirectionEdge appends a half-edge and then its
    /// twin.
    /// </summary>
    internal List<dEdge> edges;
    internal List<dFace> faces;

    public BLLGeoDCEL()
    {
      this.vertexs = new List<XYZ>();
      this.edges = new List<dEdge>();
      this.faces = new List<dFace>();
    }

    #region DCEL方法

    /// <summary>
    /// 地理形态算法DCEL。
    /// DCEL：Doubly Connected Edge List（双连通边形表数据结构）
    /// DCEL布局：
    /// （1）构建这些线的顶点列表（顶点去重）。
    /// （2）根据线重构双向线（有顶点方向的）。
    /// （3）构建DCEL。
    /// </summary>
    /// <param name="lines">线</param>
    /// <param name="lineElementIdDic">线和elementId的字典</param>
    /// <returns>DCEL数据结构（点列表，双连通边列表，面列表）</returns>
    internal static BLLGeoDCEL getDCEL(List<Line> lines, Dictionary<Line, ElementId> lineElementIdDic)
    {
      List<Line> lines1 = new List<Line>();
      BLLGeoDCEL declList = new BLLGeoDCEL();

      #region 合并共线重叠的线

      // 按所在直线分组
      var lines0 = lines.GroupBy(l =>
      {
        // The infinite line is the group key, so only lines lying on one infinite line share a
        // group. The clone keeps the input line bound.
        var pL = l.Clone() as Line; pL.MakeUnbound();
        return pL;
      }, new InfiniteLineEqCompare()).ToList();
      // InfiniteLineEqCompare returns a constant hash, so GroupBy tests each line against every
      // existing group key with Equals.
      for (int i = 0; i < lines0.Count; i++)
      {
        List<Line> lis = lines0[i].ToList();
        List<XYZ> points = new List<XYZ>();
        foreach (Line l in lis)
        {
          points.Add(l.GetEndPoint(0));
          points.Add(l.GetEndPoint(1));
        }
        // Sorted by descending Y, then descending X, so consecutive points are neighbours along
        // the group's line; e.g. (0,0)-(4,0) and (2,0)-(6,0) give X order 6, 4, 2, 0.
        points = points.Distinct(new XYZEqCompare()).OrderBy(p => p, new SweepXYZCompare()).ToList();

        for (int ii = 0; ii < points.Count - 1; ii++)
        {
          // A gap between two collinear lines has no source line covering both ends, so it is
          // skipped; in the example 4-2 is covered by both lines and takes the id of the first one
          // in lis.
          Line li = lis.FirstOrDefault(l => l.Distance(points[ii]).isAlmostEqualTo(0, 0.001) && l.Distance(points[ii + 1]).isAlmostEqualTo(0, 0.001));
          if (li == null) continue;
          if (points[ii].DistanceTo(points[ii + 1]) < 0.01) continue;

          Line lT = Line.CreateBound(points[ii], points[ii + 1]);
          // Writes into the caller's dictionary so each new piece maps to its source ElementId;
          // the lookup during splitting below depends on this.
          lineElementIdDic[lT] = lineElementIdDic[li];
          lines1.Add(lT);
        }
      }

      #endregion 合并共线重叠的线

      #region 线求交点打断

      foreach (Line item in lines1)
      {
        List<XYZ> ps = new List<XYZ>();
        ps.Add(item.GetEndPoint(0));
        ps.Add(item.GetEndPoint(1));
        foreach (Line l in lines1)
        {
          IntersectionResultArray ira;
          // Only an Overlap result adds a point, and only its first intersection point.
          if (item.Intersect(l, out ira) == SetComparisonResult.Overlap && ira != null && ira.Size > 0)
          {
            ps.Add(ira.get_Item(0).XYZPoint);
          }
        }
        // Ordering by distance from the start makes consecutive entries bound the pieces; e.g.
        // (0,0)-(10,0) crossed at x=3 and x=7 yields 0-3, 3-7 and 7-10.
        ps = ps.Distinct(new XYZEqCompare()).OrderBy(p => p.DistanceTo(item.GetEndPoint(0))).ToList();

        for (int k = 0; k < ps.Count - 1; k++)
        {
          if (ps[k].DistanceTo(ps[k + 1]) > 0.01)
          {
            declList.addDoubleDirectionEdge(ps[k], ps[k + 1], lineElementIdDic[item]);
          }
        }
      }

      #endregion 线求交点打断

      #region 获取下一条线的方向

      // Next must be set on all edges before Prev, because getPrevEdgeInfo handles only edges
      // whose Next is still null.
      getNextEdgeInfo(declList);

      #endregion 获取下一条线的方向

      #region 获取上一条线的方向

      getPrevEdgeInfo(declList);

      #endregion 获取上一条线的方向

      return declList;
    }

    /// <summary>
    /// DCEL数据集重构方法1：增加顶点.
    /// </summary>
    /// <param name="point">顶点.</param>
    public void addVertex(XYZ point)
    {
      bool pointIsRepeat = this.vertexs.Any(v => v.IsAlmostEqualTo(point));
      if (!pointIsRepeat) this.vertexs.Add(point);
    }

    /// <summary>
    /// DCEL数据集重构方法2：增加双向边线.
    /// </summary>
    /// <param name="p1">线的点1，'T'右.</param>
    /// <param name="p2">线的点2，'T'左.</param>
    /// <param name="id">线ID.</param>
    public void addDoubleDirectionEdge(XYZ p1, XYZ p2, ElementId id)
    {
      // 增加一双边..
      this.addVertex(p1);
      this.addVertex(p2);
      // A pair is skipped only if an edge from p1 whose twin starts at p2 exists, so the check
      // reads Twin on every stored edge; addTwin runs before any later call, so each stored edge
      // has one.
      if (!this.edges.Any(e => e.origin.IsAlmostEqualTo(p1) && e.Twin.origin.IsAlmostEqualTo(p2)))
      {
        var de1 = new dEdge(id, p1);
        this.edges.Add(de1);
        var de2 = new dEdge(id, p2);
        this.edges.Add(de2);
        de1.addTwin(de2);
      }
    }

    /// <summary>
    /// 获取下一条线的方向.
    /// </summary>
    /// <param name="declList">DCEL class.</param>
    private static void getNextEdgeInfo(BLLGeoDCEL declList)
    {
      for (int i = 0; i < declList.edges.Count; i++)
      {
        dEdge edgei = declList.edges[i];
        // Any exception in this edge's search is swallowed and leaves its Next unassigned.
        try
        {
          // Candidates are edges that end (twin's origin) at this edge's origin; this edge's own
          // twin always qualifies.
          List<dEdge> dList =
            declList.edges.Where(e => e.Twin.origin.IsAlmostEqualTo(declList.edges.ElementAt(i).origin)).ToList();
          // This is the counterclockwise angle from this edge's direction to the candidate's
          // reversed direction, in the XY plane, ranging over [0, 2π). For example, with v1 =
          // (1,0) and v0 = (0,1) it is π/2, and with v0 = (0,-1) it is 3π/2. The largest value
          // wins; the twin (angle 0) is taken only at a dead end.
          double angle0 = dList.Select(e =>
          {
            var v0 = e.origin.Subtract(e.Twin.origin);
            var v1 = declList.edges.ElementAt(i).Twin.origin.Subtract(declList.edges.ElementAt(i).origin);
            double angle = v0.AngleTo(v1);
            if (v1.CrossProduct(v0).Z >= 0)
            {
              return angle;
            }
            else
            {
              return Math.PI * 2 - angle;
            }
          }).Max();
          // Recomputes the same angle and takes the first candidate within 0.0001 of the maximum,
          // so ties go to the earliest edge in the list.
          dEdge e1 = dList.FirstOrDefault(e =>
          {
            var v0 = e.origin.Subtract(e.Twin.origin);
            var v1 = declList.edges.ElementAt(i).Twin.origin.Subtract(declList.edges.ElementAt(i).origin);
            double angle = v0.AngleTo(v1);
            if (v1.CrossProduct(v0).Z >= 0)
            {
              if (angle.isAlmostEqualTo(angle0, 0.0001)) { return true; }
            }
            else
            {
              if ((Math.PI * 2 - angle).isAlmostEqualTo(angle0, 0.0001)) { return true; }
            }
            return false;
          });
          edgei.Next = e1;
        }
        catch (Exception) { }
      }
    }

    /// <summary>
    /// 获取上一条线的方向.
    /// </summary>
    /// <param name="declList">DCEL class.</param>
    private static void getPrevEdgeInfo(BLLGeoDCEL declList)
    {
      // Candidates start where this edge ends (its twin's origin), excluding edges already linked
      // to that twin.
      foreach (var edge0 in declList.edges.Where(x => x.Next == null))
      {
        var e0 = edge0.Twin;
        List<dEdge> dList = declList.edges.Where(e => e.Next != e0 && e.origin.IsAlmostEqualTo(e0.origin)).ToList();
        XYZ v0 = e0.origin.Subtract(e0.Twin.origin);
        double angle0 = dList.Select(
          e =>
            {
              XYZ v1 = e.origin.Subtract(e.Twin.origin);
              double angle = v0.AngleTo(v1);
              // Angle runs counterclockwise from this edge's direction v0 to the candidate's
              // reversed direction v1, and a zero cross product counts as the long way round:
              // parallel v1 scores 2π − 0 = 2π, opposite v1 scores π.
              if (v0.CrossProduct(v1).Z > 0)
              {
                return angle;
              }
              else
              {
                return Math.PI * 2 - angle;
              }
            }).Max();

        dEdge e1 = dList.FirstOrDefault(
          e =>
            {
              var v1 = e.origin.Subtract(e.Twin.origin);
              double angle = v0.AngleTo(v1);
              if (v0.CrossProduct(v1).Z > 0)
              {
                if (angle.isAlmostEqualTo(angle0, 0.0001))
                {
                  return true;
                }
              }
              else
              {
                if ((Math.PI * 2 - angle).isAlmostEqualTo(angle0, 0.0001))
                {
                  return true;
                }
              }
              return false;
            });
        // Prev is the twin of the chosen candidate; with no candidate Prev is left as it was.
        if (e1 != null) edge0.Prev = e1.Twin;
      }
    }

    /// <summary>
    /// 获取DCEL布局中所有边构成的闭合区域.
    /// </summary>
    /// <param name="outboundary">最大边界.</param>
    /// <returns>所有边构成的闭合区域.</returns>
    internal List<List<XYZ>> getAllRegions(out List<XYZ> outboundary)
    {
      // A copy is consumed so removal marks an edge as used without changing edges.
      List<dEdge> dcel = this.edges.ToList();
      List<List<XYZ>> listFaceXYZ = new List<List<XYZ>>();
      List<XYZ> outboundary0 = new List<XYZ>();
      while (dcel.Count > 0)
      {
        dEdge edge = dcel[0];
        List<XYZ> listPointOfFace = new List<XYZ>();

        // The walk stops at a null Next or an edge already taken; the start edge is always
        // removed, so each pass shrinks the copy, the outer loop ends, and each edge lands in at
        // most one loop.
        while (edge != null && dcel.Remove(edge))
        {
          listPointOfFace.Add(edge.origin);
          edge = edge.Next;
        }

        // Walks with fewer than three points, such as a lone segment going out and back, are
        // dropped.
        if (listPointOfFace.Count >= 3)
        {
          if (BLLGeoTools.getareabypoints(listPointOfFace) < 0)
          {
            listPointOfFace.Reverse();
          }
          listFaceXYZ.Add(listPointOfFace);
        }
      }
      // Repeated points are removed with XYZEqcompare after orientation, so the boundary choice
      // below uses the deduplicated loops.
      listFaceXYZ = listFaceXYZ.Select(rg => rg.Distinct(new XYZEqcompare()).ToList()).ToList();
      if (listFaceXYZ.Count > 0)
      {
        // The loop with the largest getareabypoints value becomes outboundary; with no loops it
        // stays an empty list.
        outboundary0 = listFaceXYZ.OrderBy(x => BLLGeoTools.getareabypoints(x)).Last();
      }
      outboundary = outboundary0;
      return listFaceXYZ;
    }

    /// <summary>
    /// 获取DCEL布局中所有边构成的最小闭合区域.
    /// </summary>
    /// <param name="outboundary">最大边界.</param>
    /// <returns>所有边构成的最小闭合区域.</returns>
    internal List<Region> getAllMinregions(out Region outboundary)
    {
      // Same walk as getAllRegions, but each Region also keeps the half-edges it passed and its
      // points are not deduplicated.
      List<dEdge> dcel = this.edges.ToList();
      List<Region> listFaceXYZ = new List<Region>();
      Region outboundary0 = new Region();
      while (dcel.Count > 0)
      {
        dEdge edge = dcel[0];
        Region listPointOfFace = new Region();

        while (edge != null && dcel.Remove(edge))
        {
          listPointOfFace.xyzList.Add(edge.origin);
          listPointOfFace.dEgeList.Add(edge);
          edge = edge.Next;
        }

        if (listPointOfFace.xyzList.Count >= 3)
        {
          if (BLLGeoTools.getareabypoints(listPointOfFace.xyzList) < 0)
          {
            // Only xyzList is reversed, so afterwards dEgeList runs in the opposite order to the
            // points.
            listPointOfFace.xyzList.Reverse();
          }
          listFaceXYZ.Add(listPointOfFace);
        }
      }
      if (listFaceXYZ.Count > 0)
      {
        outboundary0 = listFaceXYZ.OrderBy(x => BLLGeoTools.getareabypoints(x.xyzList)).Last();
      }
      outboundary = outboundary0;
      return listFaceXYZ;
    }

    /// <summary>
    /// 清除错误边界,图素重叠.
    /// </summary>
    internal void cleanDecl()
    {
      #region 清除错误边界,图素重叠

      // Next.Equals is called on every edge, so all edges need Next set; the list is fixed before
      // removal, so only pairs already turning back on their twin go.
      var dedges = this.edges.Where(e => e.Next.Equals(e.Twin)).ToList();
      for (int i = 0; i < dedges.Count; i++)
      {
        // Both halves of a pair can be listed when each one's Next is the other; the second entry
        // is skipped because the first removal took both.
        if (this.edges.Contains(dedges[i]))
        {
          this.removeDoubleDirectionEdge(dedges[i]);
        }
      }

      #endregion
    }

    /// <summary>
    /// 删除一双边.
    /// </summary>
    /// <param name="dedge">要删除的双边.</param>
    private void removeDoubleDirectionEdge(dEdge dedge)
    {
      // Here dedge.Next is the twin, so both halves of the pair go; the edge that led into the
      // pair is joined to the edge after it.
      foreach (dEdge e in this.edges.Where(x => x.Next == dedge)) e.Next = dedge.Next.Next;
      this.edges.RemoveAll(e => e.Equals(dedge) || e.Equals(dedge.Next));
    }

    #endregion DCEL方法
  }
}
