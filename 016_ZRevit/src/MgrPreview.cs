/*
 * Declares preview state: the document, an XML configuration element, a 3D view and two section
 * views, plus separate dimension and text element id lists for the front and left views.
 */
using System.Collections.Generic;
using System.Windows.Forms.Integration;
using System.Xml.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.DB.Plumbing;
using Autodesk.Revit.UI;
using CommonHelper;

namespace Z_Revit_支架
{
    /// <summary>
    ///     预览用类
    /// </summary>
    internal class MgrPreview
    {
        private Document doc;
        /// <summary>
        /// ElementHost is the Windows Forms control from System.Windows.Forms.Integration that
        /// hosts WPF content.
        /// </summary>
        private ElementHost eleHost;

        private List<ElementId> dimsIdsFront;
        private List<ElementId> dimsIdsLeft;
        private List<ElementId> textIdsFront;
        private List<ElementId> textIdsLeft;
        /// <summary>
        /// Public, so callers can set or read the parameter object that the preview shows.
        /// </summary>
        public MgrHSParaValue hsParaValue;

        private XElement xleConfig;

        private View3D view3D;

        private ViewSection sectionView;
        private ViewSection sectionView1;

        /// <summary>
        ///     构造函数
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="eleHost"></param>
        public MgrPreview(Document doc, ElementHost eleHost, XElement xCon)
        {
        }
    }
}
