/*
 * Holds Revit application, document, wall and floor type, level and host-element state, plus a
 * check that rejects curves no longer than the application's short-curve tolerance.
 */
#region 命名空间引用

using Autodesk.Revit.Attributes;
using Autodesk.Revit.UI;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI.Selection;
using Autodesk.Revit.Exceptions;
#endregion

namespace ComponentStatics
{
    public class FaceGenElement
    {
        #region 私有成员
        private UIApplication m_UiApp;

        private WallType m_walltype;
        private FloorType m_floortype;
        private Level m_Level;
        private UIDocument m_uidoc;
        private Document m_doc;
        private double m_floorHouDu;

        //环境
        private Element m_HostElement;
        private Transform m_TrHostElement;
        private string m_strTransName;
        private int m_wallFlag;

        //是否剪切墙体
        private bool m_isCut;
        #endregion

        #region 删除较短的曲线
        /// <summary>
        /// The comparison is strict, so a curve whose approximate length equals ShortCurveTolerance
        /// counts as short; m_doc must be set before this is called.
        /// </summary>
        private bool IsNotShortCurve(Curve curve) => curve.ApproximateLength > m_doc.Application.ShortCurveTolerance;
        #endregion
    }
}
