using System.Collections.Generic;
using Autodesk.Revit.DB;
using System.Linq;
namespace FineDecoration
{
    class TileProfileList
    {
        List<List<XYZ>> tileProfileList;
        List<CurveLoop> curveLoops;

        public TileProfileList(List<List<XYZ>> tileProfileList)
        {
            this.tileProfileList = tileProfileList;
            curveLoops = tileProfileList.Select(l => CurveLoop.Create(l.Select((p, i) => (Curve)Line.CreateBound(p, l[(i + 1) % l.Count])).ToList())).ToList();
        }
        public List<List<XYZ>> GetTileProfileList()
        {
            var list_same = new List<List<XYZ>>();
            var list_uni = new List<List<XYZ>>();
            tileProfileList.ForEach(ls => {
                // A profile joins the first earlier unique profile that IsAlike accepts at
                // tolerance 0.1.
                var ls_same = list_uni.FindAll(ls1 => ls[0].IsAlike(ls1, 0.1));
                if (ls_same.Count > 0)
                {
                    var index = list_uni.IndexOf(ls_same[0]);
                    list_same[index].Add(ls.First());
                }
                else
                {
                    list_uni.Add(ls);
                    // list_same runs parallel to list_uni by index. Each group starts with the
                    // first and last points and gains one first point per matching profile.
                    list_same.Add(new List<XYZ> { ls[0], ls.Last() });
                }
            });
            var list_result = new List<List<XYZ>>();
            for (int i = 0; i < list_uni.Count; i++)
            {
                var loc = new List<XYZ>();
                var ls_uni = list_uni[i];
                var ls_same = list_same[i];
                var f_loc = ls_uni[0];
                // The u axis runs from the unique profile's first point to its second; the v axis
                // comes from the first two entries of its group (its first point to its last).
                var u_dir = (ls_uni[1] - f_loc).Normalize();
                var v_dir = (ls_same[1] - ls_same[0]).Normalize();
                var upoint_same = ls_same.Last();
                var uvvalues = ls_uni.Select(lp => LineTool.GetUVvalue(f_loc, u_dir, v_dir, lp, upoint_same));
                uvvalues.Keep(0.1);
                var new_uvs = uvvalues.Select(uv => f_loc.Add(uv.Item1 * u_dir + uv.Item2 * v_dir)).ToList();
                list_result.Add(new_uvs);
            }
            return list_result;
        }

        public List<CurveLoop> GetCurveLoops(Transform transform)
        {
            return curveLoops.Select(cl => CurveLoop.CreateViaTransform(cl, transform)).ToList();
        }
    }
}
