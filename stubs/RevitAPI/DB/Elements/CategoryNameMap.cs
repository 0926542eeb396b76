// Stand-in for Revit's Autodesk.Revit.DB.CategoryNameMap: categories by name.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public partial class CategoryNameMap : IEnumerable<Category>
    {
        internal readonly List<Category> Items = new List<Category>();
        public int Size => Items.Count;
        public bool IsEmpty => Items.Count == 0;
        public bool Contains(string name) => Items.Any(c => c.Name == name);
        public Category get_Item(string name) => Items.FirstOrDefault(c => c.Name == name);
        /// <summary>
        /// Lookups use each category's own Name; the name passed here only blocks a duplicate.
        /// </summary>
        public void Insert(string name, Category category) { if (!Contains(name)) Items.Add(category); }
        public IEnumerator<Category> GetEnumerator() => Items.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => Items.GetEnumerator();
    }
}
