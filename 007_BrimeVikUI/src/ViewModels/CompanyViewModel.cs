/*
 * Builds a company file library view: once a company user is signed in, it loads three top-level
 * categories (model types, organisations, suppliers) from service calls and registers one family
 * list model per top-level category. It then loads a paged, filtered file list for the selected
 * category and sub-category. Selecting a root switches the active model through the base class and
 * reloads the list. Filter, keyword and search changes also reach RefreshFamilyCollection. Each
 * load is numbered so that only the latest reply updates the screen. Sign-in loads the tree;
 * sign-out clears the tree, the models, the keyword and the filter.
 */
using BrimeVik.Core;
using BrimeVik.Service.Entities.Response;
using BrimeVik.Service.User;
using BrimeVik.UI.Adapter;
using BrimeVik.UI.Attributes;
using BrimeVik.UI.Commands;
using BrimeVik.UI.Events;
using BrimeVik.UI.Extensions;
using BrimeVik.UI.Facades;
using BrimeVik.UI.Managers;
using BrimeVik.UI.Views;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Input;

namespace BrimeVik.UI.ViewModels
{
    [TargetView(typeof(CompanyView))]
    class CompanyViewModel : FilterViewModel
    {
        private DateTime LastCategoryRequestTime { get; set; } = DateTime.MinValue;
        private DateTime LastFamilyCollectionRequestTime { get; set; } = DateTime.MinValue;
        private DateTime LastSearchFamilyCollectionRequestTime { get; set; } = DateTime.MinValue;
        private List<CategoryTreeFacade> _categoryTree;
        private CategoryTreeFacade _selectedCategory;
        /// <summary>
        /// Incremented by every RefreshFamilyCollection call and captured locally; a reply is
        /// applied only if its number is still current, so if calls 1 and 2 overlap, only call 2's
        /// results are shown.
        /// </summary>
        private int _familyRequestVersion;

        #region Data binding
        /// <summary>
        /// Setting the tree also raises SubCategoryTree, which reads the active model's tree, so
        /// bindings re-read both after a rebuild.
        /// </summary>
        public List<CategoryTreeFacade> CategoryTree
        {
            get
            {
                return _categoryTree;
            }
            set
            {
                _categoryTree = value;
                OnPropertyChanged("CategoryTree");
                OnPropertyChanged("SubCategoryTree");
            }
        }
        /// <summary>
        /// The list lives in the active model, not in this class. The setter runs inside
        /// MutateModel and sets Show back to true on every item, because OnModelSwitching hides the
        /// items of the model being left. It then raises the count-related properties so they
        /// update with the list.
        /// </summary>
        public List<RfaFileEntityFacade> FamilyCollection
        {
            get
            {
                if (Model == null)
                {
                    return null;
                }
                return Model.Families;
            }
            set
            {
                MutateModel(() =>
                {
                    Model.Families = value;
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
        /// <summary>
        /// Returns 0 when there is no active model or no list yet, so HasNoFamily is true in both
        /// cases.
        /// </summary>
        public int FamilyCount
        {
            get
            {
                if (FamilyCollection == null)
                {
                    return 0;
                }
                return FamilyCollection.Count;
            }
        }
        public bool FromRibbon { get; set; }
        public bool HasNoFamily
        {
            get
            {
                return FamilyCount == 0;
            }
        }
        public bool IsAnythingLoading
        {
            get
            {
                return LoadingManager.Manager.Loading;
            }
        }
        public bool HasLoggedIn
        {
            get
            {
                return UserManager.Manager.HasLoggedIn;
            }
        }
        /// <summary>
        /// True only when a user is present and has a CompanyInfoId. The same check makes Refresh,
        /// RefreshCategory and RefreshFamilyCollection return early for other users.
        /// </summary>
        public bool IsCompanyUser
        {
            get
            {
                var info = UserManager.Manager.User;
                if (info?.CompanyInfoId == null)
                {
                    return false;
                }
                return true;
            }
        }
        /// <summary>
        /// A null value is ignored, so the root can be changed but never cleared here. The order
        /// matters: the root is marked, the base class switches to the model at the root's index,
        /// and only then is the list reloaded, so the results land in the new model.
        /// </summary>
        public CategoryTreeFacade SelectedRootCategory
        {
            get
            {
                return _selectedCategory;
            }
            set
            {
                if (value == null)
                {
                    return;
                }
                _selectedCategory = value;
                _selectedCategory.IsSelected = true;
                // The index matches the model because RefreshCategory adds one model per root in
                // CategoryTree's order. For example, the organisation root is at index 1 and
                // selects the second FamilyListModel.
                var index = CategoryTree.IndexOf(value);
                SwitchModel(index);

                RefreshFamilyCollection();

                OnPropertyChanged("SelectedRootCategory");
                OnPropertyChanged("HasNoFamily");
            }
        }
        public List<CategoryTreeFacade> SubCategoryTree
        {
            get
            {
                return Model?.CategoryTree;
            }
        }
        /// <summary>
        /// Falls back to a fixed label while no sub-category is chosen; otherwise it shows the
        /// chosen Category's name.
        /// </summary>
        public string SelectedCategoryLabel
        {
            get
            {
                if (!SubCategorySelected)
                {
                    return "全部";
                }
                return Category.Name;
            }
        }

        /// <summary>
        /// Choosing the root node itself does not count as a sub-category selection.
        /// </summary>
        public bool SubCategorySelected
        {
            get
            {
                return Category != null && Category != SelectedRootCategory;
            }
        }

        public ICommand ClearSubCategorySelectionCommand { get; private set; }
        #endregion

        #region Properties
        private static Providers.IIconProvider IconProvider { get; }
        #endregion

        #region Public methods
        /// <summary>
        /// Wires the clear command and the user and loading events. The clear command is disabled
        /// while a load runs.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            ClearSubCategorySelectionCommand = new DelegateCommand((object a) =>
            {
                // The node is unmarked before the reference is dropped, because afterwards it can
                // no longer be reached from here.
                Category.IsSelected = false;
                Category = null;
            }, param => !IsLoading);
            UserManager.Manager.UserStatusChanged += ((o, args) =>
            {
                OnPropertyChanged("HasLoggedIn");
                OnPropertyChanged("IsCompanyUser");
            });
            // Refresh only builds the tree when none exists, so a repeated sign-in event does not
            // reload it.
            UserManager.Manager.UserLoggedIn += (o, e) =>
            {
                Refresh();
            };
            // Nulling CategoryTree here lets the next Refresh rebuild it for the next user.
            UserManager.Manager.UserLoggedOut += (o, e) =>
            {
                CategoryTree = null;
                ClearModel();
                Keyword = null;
                CurFilter = null;
            };
            LoadingManager.Manager.LoadingStatusChanged += (a, b) =>
            {
                OnPropertyChanged("IsAnythingLoading");
            };
        }

        /// <summary>
        /// Does nothing for non-company users or when a tree already exists. Otherwise it loads the
        /// tree and then marks the first root selected. The SelectionChanged handler attached in
        /// RefreshCategory reacts by making that root active, which loads its files.
        /// </summary>
        public override void Refresh()
        {
            if (UserManager.Manager.User?.CompanyInfoId == null)
            {
                return;
            }
            if (CategoryTree == null || CategoryTree.Count == 0)
            {
                RefreshCategory(() =>
                {
                    var first = CategoryTree.FirstOrDefault();
                    if (first != null)
                    {
                        first.IsSelected = true;
                    }
                });
            }
        }

        /// <summary>
        /// Reloads the list using the current keyword, category and page.
        /// </summary>
        public override void Search()
        {
            RefreshFamilyCollection();
        }

        /// <summary>
        /// A category change also refreshes the label bindings. Every filter change, including the
        /// category, reloads the list.
        /// </summary>
        protected override void OnFilterChanged(string filterName)
        {
            if (filterName == nameof(Category))
            {
                OnPropertyChanged("SelectedCategoryLabel");
                OnPropertyChanged("SubCategorySelected");
            }
            RefreshFamilyCollection();
        }

        /// <summary>
        /// Shows the incoming model's items again and raises every binding that depends on the
        /// active model.
        /// </summary>
        protected override void OnModelSwitched()
        {
            base.OnModelSwitched();
            FamilyCollection?.ForEach(rfa =>
            {
                rfa.Show = true;
            });
            OnPropertyChanged("FamilyCollection");
            OnPropertyChanged("SubCategoryTree");
            OnPropertyChanged("FamilyCount");
            OnPropertyChanged("SelectedCategoryLabel");
            OnPropertyChanged("SubCategorySelected");
        }

        /// <summary>
        /// Hides the outgoing model's items before the switch. OnModelSwitched and the
        /// FamilyCollection setter show them again.
        /// </summary>
        protected override void OnModelSwitching()
        {
            FamilyCollection?.ForEach(rfa => rfa.Show = false);
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Re-evaluates whether the search command can run. It is called once loading ends, since
        /// availability can depend on IsLoading.
        /// </summary>
        private void RaiseCanExecuteChanged()
        {
            TryInvoke(() =>
            {
                (ClickSearchCommand as DelegateCommand)?.RaiseCanExecuteChanged();
            });
        }
        /// <summary>
        /// async void: the caller is not awaited; if any service call throws, no tree is built and
        /// IsLoading is reset.
        /// </summary>
        private async void RefreshCategory(Action callback = null)
        {
            // The tree has three roots. The model-type root holds one fixed sub-node containing
            // the company's types. The organisation root holds the organisations directly. The
            // supplier root holds one fixed sub-node containing the supplier groups, with approved
            // supplier applications attached under their groups. IsLoading stays true until every
            // call has returned.
            if (UserManager.Manager.User?.CompanyInfoId == null)
            {
                return;
            }
            IsLoading = true;

            // The roots are collected here and later wrapped in a nameless parent with a null
            // CategoryId; that parent's Children become CategoryTree.
            var categories = new List<CategoryTreeNodeEntity>();
            var modelType = new CategoryTreeNodeEntity
            {
                CategoryId = "ModelType",
                NameZh = "模型分类"
            };
            categories.Add(modelType);
            var modelTypeSub = new CategoryTreeNodeEntity()
            {
                CategoryId = "ModelTypeSub",
                NameZh = "专业分类"
            };
            modelType.Children = new List<CategoryTreeNodeEntity>
            {
                modelTypeSub
            };
            try
            {
                // The where condition is sent as a JSON string limiting the types to the signed-in
                // company.
                var typeDef = await ObneTor.Service.CRUDInterface<ObneTor.PmCompanyModelType>.Find(JsonConvert.SerializeObject(new
                {
                    where = new
                    {
                        companyInfoId = UserManager.Manager.User.CompanyInfoId
                    }
                }));
                modelTypeSub.Children = TypeAdapter.ToCategoryTreeNodeEntities(typeDef);

                var orgnization = new CategoryTreeNodeEntity()
                {
                    CategoryId = "Orgnization",
                    NameZh = "组织机构"
                };
                categories.Add(orgnization);
                // Organisations hang directly under their root with no fixed sub-node, so this
                // root can end up with no children.
                var orgDef = await ObneTor.Service.PmCompanyOrgs.getByCompanyId(UserManager.Manager.User.CompanyInfoId, false, false, null);
                orgnization.Children = TypeAdapter.ToCategoryTreeNodeEntities(orgDef);

                var supplier = new CategoryTreeNodeEntity()
                {
                    CategoryId = "Supply",
                    NameZh = "供应商"
                };
                categories.Add(supplier);
                var supplierSub = new CategoryTreeNodeEntity()
                {
                    CategoryId = "SupplySub",
                    NameZh = "供应商分类"
                };
                supplier.Children = new List<CategoryTreeNodeEntity>
                {
                    supplierSub
                };
                var supplierDef = await ObneTor.Service.PmCompanySuppliers.getGroups(UserManager.Manager.User.CompanyInfoId);
                supplierSub.Children = TypeAdapter.ToCategoryTreeNodeEntities(supplierDef);
                // Only applications with enable true, status 1 and this company as applier are
                // fetched. Each entry's groupId is looked up anywhere in the group tree, and
                // entries with an unknown group are skipped. A group's child list is created on
                // first use, so two applications with the same groupId both become children of
                // that group.
                var supplierApply = await ObneTor.Service.PmCompanySuppliers.getSupplierApply(new { enable = true, status = 1, applierId = UserManager.Manager.User.CompanyInfoId });
                foreach (JObject apply in supplierApply.Value<JArray>("data"))
                {
                    var group = FindCategoryById(supplierSub.Children, apply.Value<string>("groupId"));
                    if (group == null)
                    {
                        continue;
                    }
                    if (group.Children == null)
                    {
                        group.Children = new List<CategoryTreeNodeEntity>();
                    }
                    group.Children.Add(TypeAdapter.SupplierApplyToCategoryTreeNodeEntity(apply));
                }
            }
            catch (Exception)
            {
                // On a service error no tree is built; the next sign-in loads it again.
                IsLoading = false;
                return;
            }

            // CategoryTreeFacade wraps the whole node tree; its Children are the facades for the
            // three roots.
            CategoryTree = new CategoryTreeFacade(new CategoryTreeNodeEntity
            {
                Children = categories,
                CategoryId = null
            }, IconProvider).Children;

            // For each root, a selection handler is attached, its first child is expanded, and its
            // model is added. Models are added in this loop's order, which is what
            // SelectedRootCategory's index lookup depends on.
            foreach (var category in CategoryTree)
            {
                category.SelectionChanged += (a, b) =>
                {
                    if (!category.IsSelected)
                    {
                        return;
                    }
                    // The root is made active before the others are deselected. Deselecting them
                    // fires their handlers, which return early because those roots are no longer
                    // selected.
                    SelectedRootCategory = category;
                    CategoryTree.Where(c => !c.Equals(category)).ToList().ForEach(c =>
                    {
                        c.IsSelected = false;
                    });
                };
                // The first child is expanded when there is one; the organisation root may have
                // none when no organisations were loaded.
                var firstChild = category.Children?.FirstOrDefault();
                if (firstChild != null)
                {
                    firstChild.IsExpanded = true;
                }
                AddModel(new Models.FamilyListModel(category));
            }

            // The callback runs only after the tree and all models exist, so Refresh can safely
            // select the first root.
            callback?.Invoke();
            IsLoading = false;
            RaiseCanExecuteChanged();
        }
        /// <summary>
        /// Builds one where clause that is used both for the total count and for the current page.
        /// The result is discarded if a newer call has started in the meantime.
        /// </summary>
        private async void RefreshFamilyCollection(Action callback = null)
        {
            if (UserManager.Manager.User?.CompanyInfoId == null)
            {
                return;
            }
            IsLoading = true;
            // The number is captured before any await, so a later call always gets a higher value.
            var request = ++_familyRequestVersion;
            var companyInfoId = UserManager.Manager.User.CompanyInfoId;
            // These conditions are fixed and are sent unchanged in every query.
            var del = new { inq = new[] { 3, 4, 6 } };
            var status = new { neq = 0 };
            var bimServer = BimServer.Instance;
            try
            {
                // With the compatible-only setting on, tags are limited to the current runtime
                // version; otherwise null is passed and GetCompatibleVersionTags chooses the tags.
                var tags = await bimServer.GetCompatibleVersionTags(SettingsManager.Instance.CompatibleModelOnly ? SyvitixRuntime.CurrentRuntime.RevitVersion : (int?)null);
                var q = JObject.FromObject(new
                {
                    companyInfoId,
                    del,
                    status,
                    enable = 1,
                    fileType = "rfa",
                    tag = new { inq = tags }
                });
                // No selected category, or a type not listed, adds no category condition.
                switch (Category?.Model.Type)
                {
                    case CategoryTreeType.MODEL_TYPE:
                        q.Add("companyTypeId", Category.CategoryId);
                        break;
                    case CategoryTreeType.ORGNIZATION:
                        q.Add("companyOrgId", Category.CategoryId);
                        break;
                    case CategoryTreeType.COMPANY:
                        q.Add("uploadeByCompanyId", Category.CategoryId);
                        break;
                    case CategoryTreeType.SUPPLY_GROUP:
                        // Every company id below the group, including those in nested groups, goes
                        // into one inq list.
                        q.Add("uploadeByCompanyId", new JObject() { { "inq", GetSuppliers(Category.Model) } });
                        break;
                }
                // A non-blank keyword adds a like match on fileName inside an and array.
                if (!string.IsNullOrWhiteSpace(Keyword))
                {
                    q.Add("and", new JArray() {
                        new JObject()
                        {
                            {
                                "fileName",new JObject(){
                                    { "like", Keyword }
                                }
                            }
                        }
                    });
                }
                // Paging example: CurrentPage 3 with PageCapacity 20 gives skip 40 and limit 20.
                // Results are sorted with the newest upload first.
                var filter = JObject.FromObject(new
                {
                    skip = (CurrentPage - 1) * PageCapacity,
                    limit = PageCapacity,
                    fields = new[] { "tag" },
                    order = "uploadDate DESC",
                    where = q
                });
                // Count receives only the where clause, so ItemsCount is the total over all pages,
                // while Find receives the paged filter.
                var count = await ObneTor.Service.CRUDInterface<ObneTor.PmModelFile>.Count(q.ToString());
                var files = await ObneTor.Service.CRUDInterface<ObneTor.PmModelFile>.Find(filter.ToString());
                // A newer request has started meanwhile; only its results are shown.
                if (request != _familyRequestVersion)
                {
                    return;
                }
                ItemsCount = count;
                // A null reply updates the count but keeps the previous list.
                if (files != null)
                {
                    FamilyCollection = files.Select(o =>
                    {
                        return RfaFileEntityFacade.Create(TypeAdapter.ToRfaFileEntity(o), RfaFileEntityFacade.Source.Company);
                    }).ToList();
                }
            }
            catch (Exception)
            {
                // On a service error the previous list and count stay on screen.
            }
            // Checked again after the try block so that a superseded call, including one that
            // failed, leaves the callback and IsLoading to the newer call.
            if (request != _familyRequestVersion)
            {
                return;
            }
            callback?.Invoke();
            IsLoading = false;
            RaiseCanExecuteChanged();
        }
        /// <summary>
        /// Depth-first search that checks each node before its descendants and returns the first
        /// match in list order. A null list or no match gives null.
        /// </summary>
        private CategoryTreeNodeEntity FindCategoryById(List<CategoryTreeNodeEntity> categoryTreeNodeEntities, string id)
        {
            if (categoryTreeNodeEntities != null)
            {
                CategoryTreeNodeEntity e = null;
                foreach (CategoryTreeNodeEntity categoryTreeNodeEntity in categoryTreeNodeEntities)
                {
                    if (categoryTreeNodeEntity.CategoryId == id)
                    {
                        return categoryTreeNodeEntity;
                    }
                    else if ((e = FindCategoryById(categoryTreeNodeEntity.Children, id)) != null)
                    {
                        return e;
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Gathers the ids of COMPANY nodes at any depth, descending into nested SUPPLY_GROUP nodes
        /// and ignoring other types. For example, a group holding companies A and B and a subgroup
        /// holding C gives [A, B, C]. A group without children gives an empty array.
        /// </summary>
        private JArray GetSuppliers(CategoryTreeNodeEntity supplierGroup)
        {
            var r = new JArray();
            if (supplierGroup.Children != null)
            {
                foreach (var c in supplierGroup.Children)
                {
                    if (c.Type == CategoryTreeType.COMPANY)
                    {
                        r.Add(c.CategoryId);
                    }
                    else if (c.Type == CategoryTreeType.SUPPLY_GROUP)
                    {
                        var items = GetSuppliers(c);
                        foreach (var item in items)
                        {
                            r.Add(item);
                        }
                    }
                }
            }
            return r;
        }
        #endregion
    }
}
