// Stand-in for Revit's Autodesk.Revit.DB.Categories: the document's categories, by built-in category or name.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class Categories : IEnumerable<Category>
    {
        private readonly Document document;
        internal Categories(Document document) { this.document = document; }
        /// <summary>
        /// Counts only categories that earlier lookups by built-in category have made, unlike
        /// Revit, which holds every category of the document.
        /// </summary>
        public int Size => document.AllCategories.Count();
        public Category get_Item(BuiltInCategory category) => document.GetCategory(category);
        public Category get_Item(string name) => document.AllCategories.FirstOrDefault(c => c.Name == name);
        public bool Contains(string name) => get_Item(name) != null;
        public IEnumerator<Category> GetEnumerator() => document.AllCategories.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
