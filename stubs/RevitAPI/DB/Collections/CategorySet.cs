// Stand-in for Revit's Autodesk.Revit.DB.CategorySet: a set of Category.
namespace Autodesk.Revit.DB
{
    public partial class CategorySet : APIArray<Category>
    {
        public bool Insert(Category item) { if (Items.Contains(item)) return false; Items.Add(item); return true; }
        public CategorySetIterator ForwardIterator() => new CategorySetIterator(Items);
    }

    public partial class CategorySetIterator : APIIterator
    {
        internal CategorySetIterator(System.Collections.IList list) : base(list) { }
    }
}
