/*
 * Drives a view that lists rfa family files by category. RefreshCategory loads the root
 * categories, appends a search tab and registers one FamilyListModel per root in tree order, so a
 * root's index in CategoryTree is the index that SwitchModel receives. Selecting an ordinary root
 * switches model and queries that root's files page by page. Search and
 * RefreshSearchFamilyCollection send keyword queries to the search tab and rebuild its children
 * from the matching categories. Both family queries share a request counter, so only the latest
 * reply updates the list, and sign-in and sign-out events reload or clear the state.
 */
using BrimeVik.UI.Commands;
using BrimeVik.UI.Facades;
using BrimeVik.UI.Managers;
using BrimeVik.UI.Providers;
using BrimeVik.UI.Views;
using System;
using System.Collections.Generic;
using System.Linq;
using BrimeVik.Service.User;
using BrimeVik.UI.Attributes;
using Newtonsoft.Json.Linq;
using ObneTor;
using BrimeVik.UI.Adapter;
using System.Windows.Input;
using BrimeVik.Core;
using ObneTor.Service;
using BrimeVik.Service.Entities.Response;
using BrimeVik.Service;
using Newtonsoft.Json;

namespace BrimeVik.UI.ViewModels
{
	[TargetView(typeof(PublicView))]
	class PublicViewModel : FilterViewModel
	{
		private List<CategoryTreeFacade> _categoryTree;
		/// <summary>
		/// Both family queries increment this counter, so a reply whose captured number no longer
		/// matches belongs to a superseded request and is dropped.
		/// </summary>
		private int _familyRequestVersion;
		public List<CategoryTreeFacade> CategoryTree
		{
			get { return _categoryTree; }
			set
			{
				// Both notifications are raised because SubCategoryTree is read through Model,
				// which depends on the root models built alongside this tree.
				_categoryTree = value;
				OnPropertyChanged("CategoryTree");
				OnPropertyChanged("SubCategoryTree");
			}
		}
		public List<RfaFileEntityFacade> FamilyCollection
		{
			get
			{
				return Model?.Families;
			}
			set
			{
				MutateModel(() => {
					Model.Families = value;
					// Every assigned family is made visible because OnModelSwitching hides the
					// outgoing model's families and the incoming list must be shown.
					Model.Families.ForEach(rfa =>
					{
						if (!rfa.Show)
						{
							rfa.Show = true;
						}
					});
					OnPropertyChanged("FamilyCollection");
					OnPropertyChanged("FamilyCount");
					OnPropertyChanged("HasNoFamily");
				});
			}
		}
		public int FamilyCount
		{
			get { return FamilyCollection?.Count ?? 0; }
		}
		public bool FromRibbon { get; set; }

		private DateTime LastCategoryRequestTime { get; set; } = DateTime.MinValue;
		private DateTime LastFamilyCollectionRequestTime { get; set; } = DateTime.MinValue;
		private DateTime LastSearchFamilyCollectionRequestTime { get; set; } = DateTime.MinValue;

		public bool HasNoFamily
		{
			get
			{
				// This is true only when the selected root has a null CategoryId, as the search
				// tab does, and the list is empty, so the empty-result state applies to search
				// results.
				return ((SelectedRootCategory != null && SelectedRootCategory.CategoryId == null) && (FamilyCount == 0));
			}
		}

		public bool IsAnythingLoading
		{
			get { return LoadingManager.Manager.Loading; }
		}
		public bool HasLoggedIn
		{
			get { return UserManager.Manager.HasLoggedIn; }
		}

		private CategoryTreeFacade _selectedCategory;
		public CategoryTreeFacade SelectedRootCategory
		{
			get { return _selectedCategory; }
			set
			{
				if (value != null)
				{
					_selectedCategory = value;
					_selectedCategory.IsSelected = true;
					// The position in CategoryTree matches the order in which RefreshCategory
					// called AddModel. For example, with roots [A, B, 未分类, search], choosing B
					// switches to model 1.
					var index = CategoryTree.IndexOf(value);
					SwitchModel(index);
					// The search tab's list is filled only by RefreshSearchFamilyCollection, so
					// the ordinary per-category query is skipped for it.
					if (_selectedCategory.CategoryId != SearchTab.CategoryId)
					{
						RefreshFamilyCollection();
					}
					OnPropertyChanged("SelectedRootCategory");
					OnPropertyChanged("HasNoFamily");
				}
			}
		}

		public List<CategoryTreeFacade> SubCategoryTree
		{
			get
			{
				return Model?.CategoryTree;
			}
		}

		public string SelectedCategoryLabel
		{
			get
			{
				return SubCategorySelected ? Category.Name : "全部";
			}
		}

		public bool SubCategorySelected
		{
			get
			{
				// When the filter Category is the selected root itself, no sub-category counts as
				// chosen and the label falls back to "全部".
				return Category != null && Category != SelectedRootCategory;
			}
		}

		public ICommand ClearSubCategorySelectionCommand { get; private set; }

		private static IIconProvider IconProvider { get; } = new RelativePathIconProvider();

		private CategoryTreeFacade LastVisitCategory { get; set; }

		private CategoryTreeFacade _searchTab;
		private CategoryTreeFacade SearchTab
		{
			get
			{
				// The tab is created lazily and once, with a null CategoryId and hidden, and it is
				// shown only after a keyword query succeeds.
				return _searchTab ?? (_searchTab = new SearchCategoryFacade(new CategoryTreeNodeEntity { CategoryId = null, NameZh = "搜索结果", NameEn = "Search Result" }, IconProvider){
					Show=false
				});
			}
		}

		public override void OnInitialized()
		{
			base.OnInitialized();
			// The handler deselects the sub-category before clearing the filter. It can run only
			// while no query is loading.
			ClearSubCategorySelectionCommand = new DelegateCommand(a =>
				{
					Category.IsSelected = false;
					Category = null;
				},
				param => !IsLoading);
			UserManager.Manager.UserStatusChanged += (a, b) => OnPropertyChanged("HasLoggedIn");
			UserManager.Manager.UserLoggedIn += (a, b) => Refresh();
			// Everything is emptied so that the next sign-in finds CategoryTree null, and Refresh
			// then rebuilds the tree instead of keeping another user's data.
			UserManager.Manager.UserLoggedOut += (a, b) =>
			{
				CategoryTree = null;
				ClearModel();
				Keyword = null;
				CurFilter = null;
			};
			LoadingManager.Manager.LoadingStatusChanged += (a, b) => OnPropertyChanged("IsAnythingLoading");
        }
        public override void Refresh()
        {
            if (UserManager.Manager.User != null)
            {
                // The tree is loaded once per session. Later calls do nothing while it holds
                // roots.
                if (CategoryTree == null || CategoryTree.Count == 0)
                {
                    RefreshCategory(() =>
                    {
                        if (string.IsNullOrWhiteSpace(Keyword))
                        {
                            // Only IsSelected is set here, so choosing the root is left to the
                            // SelectionChanged handler attached in RefreshCategory. If there is no
                            // root named "暖通", the first root is used.
                            var component = CategoryTree.FirstOrDefault(o => o.Name == "暖通") ?? CategoryTree.FirstOrDefault();
                            if (component != null)
                            {
                                component.IsSelected = true;
                            }
                        }
                        else
                        {
                            Search();
                        }
                    });
                }
            }
        }
        public override void Search()
        {
            // An empty keyword while results are shown leaves search, going back to the last
            // visited root, or to the first root if there was none or it was the search tab.
            if (SearchTab.Show && string.IsNullOrWhiteSpace(Keyword))
            {
                SelectedRootCategory = (LastVisitCategory == null || LastVisitCategory == SearchTab) ? CategoryTree.FirstOrDefault() : LastVisitCategory;
                SearchTab.Show = false;
            }
            else
            {
                // The current root is remembered only when entering search, so repeated searches
                // don't overwrite it with the search tab.
                if (SelectedRootCategory != SearchTab)
                {
                    LastVisitCategory = SelectedRootCategory;
                    SelectedRootCategory = SearchTab;
                }
                RefreshSearchFamilyCollection(() => OnPropertyChanged("SubCategoryTree"));
            }
        }
		protected override void OnFilterChanged(string filterName)
		{
			if (filterName == "Category")
			{
				OnPropertyChanged("SelectedCategoryLabel");
				OnPropertyChanged("SubCategorySelected");
			}

			// On the search tab every filter change reruns the keyword query, and on other roots
			// it reruns the category query.
			if (SearchTab.Equals(SelectedRootCategory))
			{
				if (filterName == "CompatibleModelOnly")
				{
					// Changing compatibility rebuilds the search tab's children, so a sub-category
					// chosen from the old children is cleared first.
					if (Category != null && Category != SearchTab)
					{
						Category.IsSelected = false;
						Category = null;
					}
					RefreshSearchFamilyCollection(() => OnPropertyChanged("SubCategoryTree"));
				}
				else
				{
					RefreshSearchFamilyCollection();
				}
			}
			else
			{
				RefreshFamilyCollection();
			}
        }
        protected override void OnModelSwitched()
		{
			base.OnModelSwitched();
			FamilyCollection?.ForEach(rfa => rfa.Show = true);
			OnPropertyChanged("FamilyCollection");
			OnPropertyChanged("SubCategoryTree");
			OnPropertyChanged("FamilyCount");
			OnPropertyChanged("SelectedCategoryLabel");
			OnPropertyChanged("SubCategorySelected");
		}
		protected override void OnModelSwitching()
		{
			// The families of the outgoing model are hidden here, and OnModelSwitched shows those
			// of the incoming one.
			FamilyCollection?.ForEach(rfa => rfa.Show = false);
		}
		private void RaiseCanExecuteChanged()
		{
            TryInvoke(() => ((ClickSearchCommand as DelegateCommand))?.RaiseCanExecuteChanged());
		}
		private async void RefreshCategory(Action callback = null)
		{
			if(UserManager.Manager.User != null)
			{
				// IsLoading is cleared in every path, including the failure path, so the
				// clear-selection command is not left disabled.
				IsLoading = true;
				IList<PmCategory> array;
				try
				{
					array = await CRUDInterface<PmCategory>.Find("");
				}
				catch (Exception)
				{
					// On a service error no tree is built; the next sign-in loads it again.
					IsLoading = false;
					return;
				}
				// The fetched categories are wrapped under a root with a null id only to build the
				// facades, and its children become the tree.
				var newCategoryTree = new CategoryTreeFacade(new CategoryTreeNodeEntity()
				{
					Children = array.ToCategoryTreeNodeEntities(),
					CategoryId = null,
				}, IconProvider).Children;
				CategoryTreeFacade uncategorised = null;
				for(int i = 0; i < newCategoryTree.Count; i++)
				{
					// The root named "未分类" is moved to the end, followed by the search tab, so the
					// search tab is always last.
					if (newCategoryTree[i].Name == "未分类")
					{
						uncategorised = newCategoryTree[i];
						newCategoryTree.RemoveAt(i);
						break;
					}
				}
				if (uncategorised != null)
				{
					newCategoryTree.Add(uncategorised);
				}
				newCategoryTree.Add(SearchTab);
				CategoryTree = newCategoryTree;
				CategoryTree.ForEach(category =>
				{
					// A newly selected root becomes SelectedRootCategory and every other root is
					// deselected, so at most one tab stays selected.
					category.SelectionChanged += (a, b) =>
					{
						if (category.IsSelected)
						{
							SelectedRootCategory = category;
							CategoryTree.Where(c => !c.Equals(category)).ToList().ForEach(c => c.IsSelected = false);
						}
					};
					// One model per root, added in tree order, keeps model indexes aligned with
					// CategoryTree indexes.
					AddModel(new Models.FamilyListModel(category));
				});
				// The callback runs after the models exist, because the selection it makes
				// triggers SwitchModel.
				callback?.Invoke();
				IsLoading = false;
				RaiseCanExecuteChanged();
			}
		}

		private async void RefreshFamilyCollection(Action callback = null)
		{
			if (UserManager.Manager.User != null)
			{
				IsLoading = true;
				var request = ++_familyRequestVersion;
				try
				{
					JObject where = JObject.FromObject(new
					{
						// Tag matching uses the current filter category's code, so a sub-category
						// narrows the list within its root.
						IsDeleted = 2,
						Status = 4,
						Type = 1,
						TypeExt = "rfa",
						Tag = new
						{
							like = Category.Model.Code
						},
						CompatibleVersionTags = new
						{
							inq = await BimServer.Instance.GetCompatibleVersionTags(
								SettingsManager.Instance.CompatibleModelOnly ? (int?)SyvitixRuntime.CurrentRuntime.RevitVersion : null)
						},
					});

					// The page offset is (CurrentPage − 1) × PageCapacity; for example, page 3
					// with capacity 20 skips 40 and takes 20.
					JObject filter = JObject.FromObject(new
					{
						Skip = (CurrentPage - 1) * PageCapacity,
						Limit = PageCapacity,
						Include = new string[] { "tag" },
						Sort = "heatCount DESC",
						Where = where
					});
                
                    // The count uses the where clause without paging, so ItemsCount is the total
                    // across all pages.
                    var count = await CRUDInterface<PmModelFile>.Count(where.ToString());
                    var _modelFiles = await CRUDInterface<PmModelFile>.Find(filter.ToString());
                    // A newer request has started meanwhile; only its results are shown.
                    if (request != _familyRequestVersion)
                    {
                        return;
                    }
                    ItemsCount = count;
                    if (_modelFiles != null)
                    {
                        FamilyCollection = _modelFiles.Select(o => RfaFileEntityFacade.Create(o.ToRfaFileEntity(), false)).ToList();
                    }
				}
				catch (Exception)
				{
					// On a service error the previous list and count stay on screen.
				}
				// A superseded request returns without clearing IsLoading, because the newer
				// request clears it when it finishes.
				if (request != _familyRequestVersion)
				{
					return;
				}
                callback?.Invoke();
				IsLoading = false;
				RaiseCanExecuteChanged();
			}
		}
		private async void RefreshSearchFamilyCollection(Action callback = null)
		{
			// With the search tab selected and an empty keyword, no query is sent and the view
			// returns to an ordinary root.
			if(SearchTab.IsSelected && string.IsNullOrWhiteSpace(Keyword))
			{
				// It goes back to the tab visited before search, or to the first root if there was
				// none or it was the search tab itself.
				if (LastVisitCategory != null && LastVisitCategory.CategoryId != SearchTab.CategoryId)
				{
					SelectedRootCategory = LastVisitCategory;
				}
				else
				{
					SelectedRootCategory = CategoryTree.FirstOrDefault();
				}
				SearchTab.Show = false;
			}
			else
			{
				IsLoading = true;
				// Keyword queries share the counter with category queries, so a late category
				// reply cannot overwrite search results, or the reverse.
				var request = ++_familyRequestVersion;

				try
				{
					JObject where = JObject.FromObject(new
					{
						IsDeleted = new
						{
							neq = 0
						},
						Status = 4,
						Type = 1,
						TypeExt = "rfa",
						Name = new
						{
							like = Keyword,
							options = "i"
						},
						CompatibleVersionTags = new
						{
							inq = await BimServer.Instance.GetCompatibleVersionTags(
								SettingsManager.Instance.CompatibleModelOnly ? (int?)SyvitixRuntime.CurrentRuntime.RevitVersion : null)
						}
					});

					// The category list is requested with the keyword filter before the category
					// restriction is added below, so the search tab's children cover all matches.
					string categoryJson = await PmCategories.getCatByMfFilter(JObject.FromObject(new
					{
						Where = where
					}).ToString());
					// A newer request has started meanwhile; only its results are shown.
					if (request != _familyRequestVersion)
					{
						return;
					}

					IList <PmCategory> pmCategories = new List<PmCategory>();
					try
					{
						// A reply that can't be parsed leaves the list empty, so the search tab
						// gets no children.
						pmCategories = JsonConvert.DeserializeObject<IList<PmCategory>>(categoryJson);
					}
					catch (JsonReaderException)
					{
					}

					var component = pmCategories.ToCategoryTreeNodeEntitiesFromNested();
					SearchTab.Children = component.Select(o => new CategoryTreeFacade(o, IconProvider)
					{
						Parent = SearchTab
					}).ToList();
					SearchTab.IsSelected = true;
					SearchTab.Show = true;
					// The files are narrowed only when a real sub-category is chosen. The search
					// tab's own null id leaves every match included.
					if (Category.Model.CategoryId != null)
					{
						where["categoryCode"] = new JObject()
						{
							["like"] = Category.Model.Code
						};
					}

                    //搜索结果后台按热度排序
                    JObject filter = JObject.FromObject(new
                    {
                        Skip = (CurrentPage - 1) * PageCapacity,
                        Limit = PageCapacity,
                        Include = new string[] { "tag" },
                        Sort = "heatCount DESC",
                        Where = where
                    });

                    var count = await CRUDInterface<PmModelFile>.Count(where.ToString());
                    var _modelFiles = await CRUDInterface<PmModelFile>.Find(filter.ToString());
                    if (request != _familyRequestVersion)
                    {
                        return;
                    }
                    ItemsCount = count;
                    if (_modelFiles != null)
                    {
                        FamilyCollection = _modelFiles.Select(o => RfaFileEntityFacade.Create(o.ToRfaFileEntity(), false)).ToList();
                    }
				}
				catch (Exception)
				{
					// On a service error the previous list and count stay on screen.
				}
				// This check also covers requests superseded while the count and file queries were
				// awaited.
				if (request != _familyRequestVersion)
				{
					return;
				}
                callback?.Invoke();
				IsLoading = false;
				RaiseCanExecuteChanged();
			}
		}
	}
}
