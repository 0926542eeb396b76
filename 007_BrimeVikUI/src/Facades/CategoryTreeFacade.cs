using System.Collections.Generic;
using System.Linq;
using System.Windows.Media;
using BrimeVik.Service.Entities.Response;
using BrimeVik.UI.Entities;
using BrimeVik.UI.Providers;

namespace BrimeVik.UI.Facades
{
    /// <summary>
    /// A node of a category tree for binding: the node's names and id, its child facades (built
    /// once from the node's children) and its icons from the provider, which may be null.
    /// </summary>
    public class CategoryTreeFacade : SelectableObject
    {
        private List<CategoryTreeFacade> _children;
        private bool _isExpanded;
        private bool _show = true;

        public CategoryTreeFacade(CategoryTreeNodeEntity model, IIconProvider provider)
        {
            Model = model;
            Provider = provider;
            CanSelect = true;
        }

        public CategoryTreeNodeEntity Model { get; }

        protected IIconProvider Provider { get; }

        public string CategoryId
        {
            get { return Model.CategoryId; }
        }

        public string Name
        {
            get { return Model.NameZh; }
        }

        public CategoryTreeFacade Parent { get; set; }

        public List<CategoryTreeFacade> Children
        {
            get
            {
                return _children ?? (_children = Model.Children?.Select(c => new CategoryTreeFacade(c, Provider) { Parent = this }).ToList()
                    ?? new List<CategoryTreeFacade>());
            }
            set
            {
                _children = value;
                OnPropertyChanged("Children");
            }
        }

        public bool IsExpanded
        {
            get { return _isExpanded; }
            set
            {
                _isExpanded = value;
                OnPropertyChanged("IsExpanded");
            }
        }

        public bool Show
        {
            get { return _show; }
            set
            {
                _show = value;
                OnPropertyChanged("Show");
            }
        }

        public virtual ImageSource IconDisabled
        {
            get { return Provider?.GetIconDisabled(Model); }
        }

        public virtual ImageSource IconHover
        {
            get { return Provider?.GetIconActive(Model); }
        }

        public virtual ImageSource IconNormal
        {
            get { return Provider?.GetIconNormal(Model); }
        }
    }
}
