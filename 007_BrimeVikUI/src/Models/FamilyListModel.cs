using System.Collections.Generic;
using BrimeVik.UI.Facades;

namespace BrimeVik.UI.Models
{
    /// <summary>
    /// What one root tab keeps: its sub-tree, the chosen sub-category (the root itself when none
    /// is chosen), the page and the families listed.
    /// </summary>
    public class FamilyListModel
    {
        private CategoryTreeFacade _category;

        public FamilyListModel(CategoryTreeFacade root)
        {
            Root = root;
        }

        public CategoryTreeFacade Root { get; }

        public List<CategoryTreeFacade> CategoryTree
        {
            get { return Root.Children; }
        }

        public CategoryTreeFacade Category
        {
            get { return _category ?? Root; }
            set { _category = value; }
        }

        public List<RfaFileEntityFacade> Families { get; set; }

        public int CurrentPage { get; set; } = 1;

        public int ItemsCount { get; set; }
    }
}
