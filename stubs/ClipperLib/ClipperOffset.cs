// Stand-in for ClipperLib's ClipperOffset (growing and shrinking polygons), handing the work on to Clipper2.
using System.Collections.Generic;
using System.Linq;
using Clipper2Lib;

#if EVROVIK
namespace EvroVik.ClipperLib
#else
namespace ClipperLib
#endif
{
    public enum JoinType { jtMiter }

    public enum EndType { etClosedPolygon }

    /// <summary>Offsets the added paths by delta integer units (positive grows, negative shrinks).</summary>
    public class ClipperOffset
    {
        readonly Clipper2Lib.ClipperOffset m_Engine;

        /// <summary>Miter joins reaching further than miterLimit times delta are squared off.</summary>
        public ClipperOffset(double miterLimit)
        {
            m_Engine = new Clipper2Lib.ClipperOffset(miterLimit);
        }

        public void AddPath(List<IntPoint> path, JoinType joinType, EndType endType)
        {
            m_Engine.AddPath(Clipper.ToPath64(path), Clipper2Lib.JoinType.Miter, Clipper2Lib.EndType.Polygon);
        }

        public void Execute(ref List<List<IntPoint>> solution, double delta)
        {
            Paths64 result = new Paths64();
            m_Engine.Execute(delta, result);
            solution = result.Select(p => Clipper.ToPath(p, null)).ToList();
        }
    }
}
