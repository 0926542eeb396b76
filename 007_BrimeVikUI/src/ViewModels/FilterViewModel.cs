/*
 * Keeps a family list's filters per root tab: each tab's FamilyListModel holds its category, page
 * and item count, and Model points at the current one. Filter setters update it, raise the changed
 * properties and call OnFilterChanged; SwitchModel swaps models between the OnModelSwitching and
 * OnModelSwitched hooks, and AddModel ties tree-node selection to Category.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BrimeVik.UI.Facades;
using BrimeVik.UI.Managers;
using BrimeVik.UI.Models;

namespace BrimeVik.UI.ViewModels
{
    /// <summary>
    /// A family list filtered by category, page and compatible version, kept per root tab: one
    /// FamilyListModel per tab, switched by index. Each change of a filter calls OnFilterChanged
    /// with the filter's name ("Category", "CurrentPage", "CompatibleModelOnly", "CurFilter").
    /// </summary>
    public abstract class FilterViewModel : SearchViewModel
    {
        private readonly List<FamilyListModel> _models = new List<FamilyListModel>();
        private bool _isLoading;
        private object _curFilter;

        public FamilyListModel Model { get; private set; }

        public CategoryTreeFacade Category
        {
            get { return Model?.Category; }
            set
            {
                if (Model == null)
                {
                    return;
                }
                Model.Category = value;
                // A new category starts at page 1; CurrentPage is raised too so the pager follows.
                Model.CurrentPage = 1;
                OnPropertyChanged("Category");
                OnPropertyChanged("CurrentPage");
                OnFilterChanged("Category");
            }
        }

        public object CurFilter
        {
            get { return _curFilter; }
            set
            {
                // There is no equality check, so each set reloads, even with the value already
                // held.
                _curFilter = value;
                OnPropertyChanged("CurFilter");
                OnFilterChanged("CurFilter");
            }
        }

        public bool CompatibleModelOnly
        {
            // Stored in the shared SettingsManager, so the choice is common to every view model
            // reading it.
            get { return SettingsManager.Instance.CompatibleModelOnly; }
            set
            {
                SettingsManager.Instance.CompatibleModelOnly = value;
                if (Model != null)
                {
                    Model.CurrentPage = 1;
                }
                OnPropertyChanged("CompatibleModelOnly");
                OnPropertyChanged("CurrentPage");
                OnFilterChanged("CompatibleModelOnly");
            }
        }

        public int CurrentPage
        {
            get { return Model?.CurrentPage ?? 1; }
            set
            {
                // Setting the page already shown does nothing, so a repeated value triggers no
                // second load.
                if (Model == null || Model.CurrentPage == value)
                {
                    return;
                }
                Model.CurrentPage = value;
                OnPropertyChanged("CurrentPage");
                OnFilterChanged("CurrentPage");
            }
        }

        public int PageCapacity { get; } = 30;

        public int ItemsCount
        {
            get { return Model?.ItemsCount ?? 0; }
            set
            {
                // Without a model the count is dropped, though ItemsCount is still raised and
                // reads 0.
                MutateModel(() => Model.ItemsCount = value);
                OnPropertyChanged("ItemsCount");
            }
        }

        public override bool IsLoading
        {
            get { return _isLoading; }
            set
            {
                _isLoading = value;
                // Also reported to LoadingManager with this view model as the source.
                LoadingManager.Manager.SetLoading(this, value);
                OnPropertyChanged("IsLoading");
            }
        }

        public override void SelectCategory(string categoryId)
        {
            // Searches the current tab's tree depth first; an unknown id or no model leaves the
            // selection as it is.
            var node = Flatten(Model?.CategoryTree).FirstOrDefault(c => c.CategoryId == categoryId);
            if (node != null)
            {
                // Only the node is marked; the Category change comes from the SelectionChanged
                // handler AddModel attached.
                node.IsSelected = true;
            }
        }

        protected abstract void OnFilterChanged(string filterName);

        protected virtual void OnModelSwitching()
        {
        }

        protected virtual void OnModelSwitched()
        {
            OnPropertyChanged("Category");
            OnPropertyChanged("CurrentPage");
            OnPropertyChanged("ItemsCount");
        }

        /// <summary>
        /// Adds a tab's model; choosing a node of its sub-tree makes that node the category and
        /// clears the one chosen before.
        /// </summary>
        protected void AddModel(FamilyListModel model)
        {
            _models.Add(model);
            foreach (var node in Flatten(model.CategoryTree))
            {
                // Each handler is bound to its own tab's model and acts only while that tab is
                // current.
                node.SelectionChanged += (a, b) =>
                {
                    if (node.IsSelected && Model == model && model.Category != node)
                    {
                        // With A chosen and B selected: Category becomes B, the page goes to 1,
                        // OnFilterChanged runs, then A is deselected and its handler ignores it.
                        var previous = model.Category;
                        Category = node;
                        // The root stands for no choice and is never deselected here.
                        if (previous != model.Root)
                        {
                            previous.IsSelected = false;
                        }
                    }
                };
            }
        }

        protected void SwitchModel(int index)
        {
            if (index < 0 || index >= _models.Count)
            {
                return;
            }
            // OnModelSwitching still sees the old Model, OnModelSwitched the new one.
            OnModelSwitching();
            Model = _models[index];
            OnModelSwitched();
        }

        protected void ClearModel()
        {
            OnModelSwitching();
            _models.Clear();
            Model = null;
            OnModelSwitched();
        }

        /// <summary>
        /// Runs the change when there is a current model to take it.
        /// </summary>
        protected void MutateModel(Action action)
        {
            if (Model != null)
            {
                action();
            }
        }

        private static IEnumerable<CategoryTreeFacade> Flatten(IEnumerable<CategoryTreeFacade> nodes)
        {
            // Pre-order: children [A with child A1, B] yield A, A1, B; null yields nothing.
            return (nodes ?? Enumerable.Empty<CategoryTreeFacade>()).SelectMany(n => new[] { n }.Concat(Flatten(n.Children)));
        }
    }
}
