using System;
using Autodesk.Revit.DB;
using Autodesk.Revit.ApplicationServices;
using Autodesk.Revit.UI;
using Autodesk.Revit.UI.Selection;

namespace MepProjects
{
    #region 构件选择过滤器
    /// <summary>
    /// 只允许选择特定构件（类型和等级）
    /// </summary>
    class SelectFilter : ISelectionFilter
    {
        /// <summary>
        /// 构件筛选条件
        /// </summary>
        private Func<Element, bool> m_func;

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="func">构件筛选条件</param>
        public SelectFilter(Func<Element, bool> func)
        {
            this.m_func = func;
        }
        /// <summary>
        /// 是否允许选择某种构件
        /// </summary>
        /// <param name="elem">某种构件</param>
        /// <returns>true 允许， false 不允许</returns>
        public bool AllowElement(Element elem)
        {
            // The decision is left entirely to the supplied predicate.
            return m_func(elem);
        }

        /// <summary>
        /// 是否允许选择construction里面的构件
        /// </summary>
        /// <param name="reference">construction</param>
        /// <param name="position">position</param>
        /// <returns>始终返回false，不允许选择</returns>
        public bool AllowReference(Reference reference, XYZ position)
        {

            // Rejects every sub-element reference, such as a face or an element inside a link,
            // even when the predicate accepts the host element.
            return false;
        }

    }
    /// <summary>
    /// 只允许选择特定构件（类型和等级）
    /// </summary>
    class LinkSelectFilter : ISelectionFilter
    {
        /// <summary>
        /// 构件筛选条件
        /// </summary>
        private Func<Element, bool> m_func;
        private Document m_doc;
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="func">构件筛选条件</param>
        /// <param name="doc">文档</param>
        public LinkSelectFilter(Func<Element, bool> func, Document doc)
        {
            this.m_func = func;
            this.m_doc = doc;
        }
        /// <summary>
        /// 是否允许选择某种构件
        /// </summary>
        /// <param name="elem">某种构件</param>
        /// <returns>true 允许， false 不允许</returns>
        public bool AllowElement(Element elem)
        {
            // The predicate is applied to whichever element Revit offers.
            return m_func(elem);
        }

        /// <summary>
        /// 是否允许选择construction里面的构件
        /// </summary>
        /// <param name="reference">construction</param>
        /// <param name="position">position</param>
        /// <returns>始终返回true，允许选择</returns>
        public bool AllowReference(Reference reference, XYZ position)
        {


            // Every reference passes, including faces and elements inside links, so any further
            // check falls to the caller.
            return true;
        }

    }
    #endregion
}
