using Autodesk.Revit.DB;

namespace EvroVik
{
    /// <summary>
    /// 几何计算
    /// </summary>
    public class GeometryCalculusAPI
    {
        /// <summary>Lays the point or vector flat: its Z dropped.</summary>
        public void RotateTo_Horizontal(ref XYZ p)
        {
            p = new XYZ(p.X, p.Y, 0);
        }
    }
}
