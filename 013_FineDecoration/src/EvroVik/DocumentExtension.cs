/*
 * Wraps common Revit document tasks as extension methods: opening and committing transactions,
 * building class-filtered element collectors, and looking elements up by id, reference or name.
 * ExecuteTransaction builds on StartTransaction, the view-list methods build on the generic
 * collector, and the name and family lookups use that collector too. No state is kept between
 * calls; the only side effects are the transactions these methods start and a message box shown
 * when a requested family is missing.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.UI;
using PvLogiciels.dotNetProtector.Runtime;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using WinFormMessageBox = System.Windows.Forms.MessageBox;

namespace EvroVik
{
    /// <summary>
    /// 文档扩展
    /// </summary>
    public static class DocumentExtension
    {
        #region 事务
        /// <summary>
        /// 开启事务
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="name"></param>
        /// <returns></returns>
        [NoInline]
        public static Transaction StartTransaction(this Document doc, string name)
        {
            // The transaction is returned already started, so the caller owns it and must end it
            // with Commit or RollBack.
            Transaction trans = new Transaction(doc, name);
            trans.Start();
            return trans;
        }

        /// <summary>
        /// 执行事务
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="name"></param>
        /// <param name="transAction"></param>
        /// <returns></returns>
        [NoInline]
        public static Transaction ExecuteTransaction(this Document doc, string name, Action transAction)
        {
            // Passing null for setTrans means nothing is done to the transaction between running
            // the action and committing it.
            return doc.ExecuteTransaction(name, transAction, null);
        }

        /// <summary>
        /// 执行事务
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="name"></param>
        /// <param name="transAction"></param>
        /// <param name="setTrans">设置事务</param>
        /// <returns></returns>
        [NoInline]
        public static Transaction ExecuteTransaction(this Document doc, string name, Action transAction, Action<Transaction> setTrans)
        {
            // The action runs inside the started transaction, setTrans then sees the same
            // still-open transaction, and Commit comes last, so the returned transaction is
            // already committed.
            Transaction t = doc.StartTransaction(name);
            transAction();
            setTrans?.Invoke(t);
            t.Commit();
            return t;
        }

        #endregion

        #region 收集器

        /// <summary>
        /// 获取视图模板列表
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        [NoInline]
        public static List<View> GetViewTempLateList(this Document doc)
        {
            // The collector yields Element, so each item is cast to View; only views with
            // IsTemplate set are kept, the complement of GetViewList.
            return
                doc.GetFilteredElementCollector<View>()
                .Where(v => (v as View).IsTemplate).Select(e => e as View).ToList();
        }


        /// <summary>
        /// 获取视图（不包括视图模板）
        /// </summary>
        /// <param name="doc"></param>
        /// <returns></returns>
        [NoInline]
        public static List<View> GetViewList(this Document doc)
        {
            // Keeps views whose IsTemplate is false, so every View lands in exactly one of this
            // list and GetViewTempLateList.
            return
                doc.GetFilteredElementCollector<View>()
                .Where(v => !(v as View).IsTemplate).Select(e => e as View).ToList();
        }

        /// <summary>
        /// 获取文件收集器
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="doc"></param>
        /// <returns></returns>
        [NoInline]
        public static FilteredElementCollector GetFilteredElementCollector<T>(this Document doc)
        {
            // T has no constraint and serves only as the class filter, so the result is still a
            // collector of Element that callers must cast.
            var fec = new FilteredElementCollector(doc);
            return fec.OfClass(typeof(T));
        }

        /// <summary>
        /// 获取文件收集器
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="doc"></param>
        /// <param name="viewId"></param>
        /// <returns></returns>
        [NoInline]
        public static FilteredElementCollector GetFilteredElementCollector<T>(this Document doc, ElementId viewId)
        {
            // Like the document-wide overload, but limited to what the collector finds in the view
            // viewId.
            var fec = new FilteredElementCollector(doc, viewId);
            return fec.OfClass(typeof(T));
        }

        /// <summary>
        /// 获取文件收集器
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="doc"></param>
        /// <param name="builtInCategory"></param>
        /// <returns></returns>
        [NoInline]
        public static FilteredElementCollector GetFilteredElementCollector<T>(this Document doc, BuiltInCategory builtInCategory)
        {
            var fec = new FilteredElementCollector(doc);
            // Category and class filters are chained, so an element must pass both.
            return fec.OfCategory(builtInCategory).OfClass(typeof(T));
        }

        #endregion

        #region 获取并封装方法

        /// <summary>
        /// 综合判断文档中是否存在该ID
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        [NoInline]
        public static bool HasId(this Document doc, ElementId id)
        {
            // Each lookup has its own try block, so an exception from GetElement drops through to
            // the next check instead of escaping; if no check returns, the answer is false.
            try
            {
                if (doc.GetElement(id) != null) return true;
            }
            catch
            {
            }

            try
            {
                Element ele = (doc.GetElement(id) as ElementType);
                // An ElementType match counts only if its Id equals the requested id.
                if (ele != null) return ele.Id == id;
            }
            catch
            {
            }

            try
            {
                var ele = doc.GetElement(id) as GraphicsStyle;
                // GraphicsStyle ids are compared by IntegerValue rather than as ElementId objects.
                if (ele != null) return ele.Id.IntegerValue == id.IntegerValue;
            }
            catch
            {
            }

            return false;
        }

        /// <summary>
        /// 封装的转换方法，获取对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="document"></param>
        /// <param name="reference"></param>
        /// <returns></returns>
        [NoInline]
        public static T GetElement<T>(this Document document, Reference reference) where T : Element
        {
            // The as cast gives null both when nothing is found and when the element is not a T.
            return document.GetElement(reference) as T;
        }

        /// <summary>
        /// 封装的转换方法，获取对象
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="document"></param>
        /// <param name="elementId"></param>
        /// <returns></returns>
        [NoInline]
        public static T GetElement<T>(this Document document, ElementId elementId) where T : Element
        {
            return document.GetElement(elementId) as T;
        }

        /// <summary>
        /// 封装过的筛选方法，通过名称取得指定的元素。
        /// </summary>
        /// <typeparam name="T">元素的类型</typeparam>
        /// <param name="document">载入的文件</param>
        /// <param name="name">元素名称</param>
        /// <returns>符合筛选条件的元素集，找不到时返回空。</returns>
        [NoInline]
        public static T GetElementByName<T>(this Document document, string name) where T : Element
        {
            // Names must match exactly; the first match in collector order wins, and null comes
            // back if none matches.
            var ele = document.GetFilteredElementCollector<T>().Where(e => e.Name == name).FirstOrDefault() as T;
            return ele;
        }

        /// <summary>
        /// 通过族名称和类型名称获取FamilySymbol
        /// </summary>
        /// <param name="doc"></param>
        /// <param name="familyName"></param>
        /// <param name="symbolName"></param>
        /// <returns></returns>
        [NoInline]
        public static FamilySymbol GetFamilySymbolByFamilyAndSymbolName(this Document doc, string familyName, string symbolName)
        {
            // When several families share the name, only the first one is searched for the symbol.
            var families = doc.GetFilteredElementCollector<Family>()
                .Where(p => p.Name == familyName)
                .ToList();

            if (families.Count == 0)
            {
                // The XML path is plain concatenation of the version path, the document's PathName
                // and Title, and the file-name constant. It is read as a Root element holding
                // Family entries with FamilyName and FamilyLocation children; a matching entry's
                // location is shown in a message box captioned with the family name, and null is
                // returned either way.
                string foldname = RegenStorage.VERSION_PATH + doc.PathName + doc.Title + RegenStorage.FAMILYNAM;
                XDocument xdoc = RegenStorage.GetXmlDocument(foldname);
                XElement ele = xdoc.Element("Root");
                XElement familyElement = ele.Elements("Family").FirstOrDefault(a => a.Element("FamilyName").Value == familyName);
                if (familyElement != null)
                {
                    WinFormMessageBox.Show(familyElement.Element("FamilyLocation").Value, familyName);
                }
                return null;
            }

            var family = families.First() as Family;


            // Symbols are scanned in GetFamilySymbolIds order; the first with an exactly matching
            // Name is returned, otherwise null.
            var symbolIds = family.GetFamilySymbolIds();
            foreach (var symbolId in symbolIds)
            {
                FamilySymbol symbol = (FamilySymbol)family.Document.GetElement(symbolId);
                if (symbol.Name == symbolName)
                {
                    return symbol;
                }
            }
            return null;
        }
        #endregion
    }
}
