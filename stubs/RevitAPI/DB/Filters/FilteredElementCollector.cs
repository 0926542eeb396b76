// Stand-in for Revit's Autodesk.Revit.DB.FilteredElementCollector: filters a document's elements by class, category and filters.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class FilteredElementCollector : IEnumerable<Element>
    {
        private IEnumerable<Element> query;

        public FilteredElementCollector(Document document) { query = document.Elements.ToList(); }
        public FilteredElementCollector(Document document, ElementId viewId)
        {
            View view = document.GetElement(viewId) as View;
            query = document.Elements.Where(e => !(e is ElementType) && !(e is View) && (e.OwnerViewId == ElementId.InvalidElementId || e.OwnerViewId == viewId) && (view == null || !view.Hidden.Contains(e.Id))).ToList();
        }
        public FilteredElementCollector(Document document, ICollection<ElementId> elementIds) { query = elementIds.Select(document.GetElement).Where(e => e != null).ToList(); }

        private FilteredElementCollector Where(Func<Element, bool> predicate) { query = query.Where(predicate).ToList(); return this; }

        public FilteredElementCollector OfClass(Type type) => Where(type.IsInstanceOfType);
        public FilteredElementCollector OfCategory(BuiltInCategory category) => Where(e => e.Category != null && e.Category.BuiltInCategory == category);
        public FilteredElementCollector WhereElementIsNotElementType() => Where(e => !(e is ElementType));
        public FilteredElementCollector WherePasses(ElementFilter filter) => Where(filter.PassesFilter);
        public FilteredElementCollector UnionWith(FilteredElementCollector other) { query = query.Union(other.query).ToList(); return this; }

        public IList<Element> ToElements() => query.ToList();
        public ICollection<ElementId> ToElementIds() => query.Select(e => e.Id).ToList();
        public ElementId FirstElementId() => query.FirstOrDefault()?.Id ?? ElementId.InvalidElementId;
        public int GetElementCount() => query.Count();

        public FilteredElementIterator GetElementIterator() => new FilteredElementIterator(query.ToList());
        public IEnumerator<Element> GetEnumerator() => query.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => query.GetEnumerator();
    }

    public partial class FilteredElementIterator : IEnumerator<Element>
    {
        private readonly List<Element> list; private int index = -1;
        internal FilteredElementIterator(List<Element> list) { this.list = list; }
        public Element Current => list[index];
        object IEnumerator.Current => Current;
        public bool MoveNext() => ++index < list.Count;
        public void Reset() => index = -1;
        public void Dispose() { }
    }
}
