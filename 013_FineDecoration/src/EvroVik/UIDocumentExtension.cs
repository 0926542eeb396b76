/*
 * Switches the active view to the first ordinary view whose ViewType is one of those given,
 * reusing the document's non-template view list.
 */
using System.Collections.Generic;
using System.Linq;
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using PvLogiciels.dotNetProtector.Runtime;

namespace EvroVik
{
    /// <summary>
    /// UI文档扩展
    /// </summary>
    public static class UIDocumentExtension
    {
        /// <summary>
        /// 跳转到类型匹配的视图
        /// </summary>
        /// <param name="uiDoc"></param>
        /// <param name="targetViewType"></param>
        /// <returns></returns>
        [NoInline]
        public static bool JumpToView(this UIDocument uiDoc, params ViewType[] targetViewType)
        {
            List<View> viewList = uiDoc.Document.GetViewList();
            if (viewList.Count == 0) return false;

            // Views are tried in collector order, so the first match wins; false is returned when
            // there are no views or none matches, and the active view stays unchanged.
            var view = viewList.FirstOrDefault(v => targetViewType.Contains(v.ViewType));

            if (view == null) return false;

            uiDoc.ActiveView = view;
            return true;
        }
    }
}
