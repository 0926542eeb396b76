/*
 * Filters a solid's faces with a single test per face: only PlanarFace objects are considered, so
 * curved faces are never returned, and the kept faces stay in the order the solid lists them.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using PvLogiciels.dotNetProtector.Runtime;

namespace EvroVik
{
    /// <summary>
    /// 实心体扩展
    /// </summary>
    public static class SolidExtension
    {
        /// <summary>
        /// 获取包含该点的平面面列表
        /// </summary>
        /// <param name="solid"></param>
        /// <param name="point"></param>
        /// <returns></returns>
        [NoInline]
        public static List<PlanarFace> GetPointInPlanarFaceList(this Solid solid, XYZ point)
        {
            return
                solid.Faces.OfType<PlanarFace>().Where(a => a.IsOn(point)).ToList();
        }

        /// <summary>
        /// 获取法向量相同或相反的面列表
        /// </summary>
        /// <param name="solid"></param>
        /// <param name="normal"></param>
        /// <returns></returns>
        [NoInline]
        public static List<PlanarFace> GetNormaEqualPlanarFaceList(this Solid solid, XYZ normal)
        {
            // Same planar-only filtering, with IsNormaEqual(normal) as the test.
            return solid.Faces.OfType<PlanarFace>().Where(a => a.IsNormaEqual(normal)).ToList();
        }
    }
}
