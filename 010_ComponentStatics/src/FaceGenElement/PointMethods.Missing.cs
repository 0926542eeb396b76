using Autodesk.Revit.DB;

namespace FaceGenElement
{
    static partial class PointMethods
    {
        /// <summary>
        /// 转回基准坐标: the point given in the transform's frame, in model coordinates.
        /// </summary>
        public static XYZ ToBase(this XYZ pt, Transform transform)
        {
            return transform.OfPoint(pt);
        }
    }
}
