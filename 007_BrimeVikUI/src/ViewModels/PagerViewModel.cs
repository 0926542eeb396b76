/*
 * Tracks paging for a list. A PagerModel holds the current page and page count; this view model
 * derives the count from ItemsCount and PageCapacity and clamps the current page into
 * FirstPage..PageCount. It also builds PageArray, the run of middle page numbers around the
 * current page that excludes the first and last pages. Setting PageCount recomputes
 * DisplayPageCount, which rebuilds PageArray and the fold flags, and setting CurrentPage rebuilds
 * PageArray too. The previous, next and jump commands change CurrentPage and write the clamped
 * value to View.CurrentPage.
 */
using System;
using System.Linq;
using System.Windows.Input;
using BrimeVik.UI.Commands;
using System.Collections.Generic;
using BrimeVik.UI.Attributes;
using BrimeVik.UI.Views;
using BrimeVik.UI.Models;

namespace BrimeVik.UI.ViewModels
{
    [TargetView(typeof(PagerView))]
    public class PagerViewModel : BaseViewModel
    {
        public int CurrentPage
        {
            get
            {
                return Model.CurrentPage;
            }
            set
            {
                // The upper bound is applied before the lower one, so 12 with 10 pages gives 10, 0
                // gives 1, and with zero pages the result is still 1.
                int temp = value;
                if (temp > Model.PageCount) temp = Model.PageCount;
                if (temp < FirstPage) temp = FirstPage;
                Model.CurrentPage = temp;
                DecidePageArray();
                OnPropertyChanged("CurrentPage");
                OnPropertyChanged("HasPrevPage");
                OnPropertyChanged("HasNextPage");
                RaiseCanExecuteChanged();
            }
        }
        public int FirstPage { get; } = 1;
        private int _displayPageCount;
        /// <summary>
        /// Number of middle page buttons; derived from PageCount and capped by MaxDisplayPageCount,
        /// and each set rebuilds PageArray.
        /// </summary>
        public int DisplayPageCount
        {
            get
            {
                return _displayPageCount;
            }
            private set
            {
                _displayPageCount = value;
                DecidePageArray();
                OnPropertyChanged("DisplayPageCount");
            }
        }
        private bool _foldPagesAfter;
        public bool FoldPagesAfter
        {
            get
            {
                return _foldPagesAfter;
            }
            set
            {
                _foldPagesAfter = value;
                OnPropertyChanged("FoldPagesAfter");
            }
        }
        private bool _foldPagesFront;
        public bool FoldPagesFront
        {
            get
            {
                return _foldPagesFront;
            }
            set
            {
                _foldPagesFront = value;
                OnPropertyChanged("FoldPagesFront");
            }
        }
        /// <summary>
        /// Computed fresh from CurrentPage and PageCount on each read; the backing field only
        /// mirrors the last result and also serves as NextPageCommand's CanExecute.
        /// </summary>
        private bool _hasNextPage;
        public bool HasNextPage
        {
            get
            {
                bool result = CurrentPage < PageCount;
                if (_hasNextPage != result)
                {
                    _hasNextPage = result;
                    return _hasNextPage;
                }
                else
                    return result;
            }
        }
        private bool _hasPrevPage;
        public bool HasPrevPage
        {
            get
            {
                bool result = CurrentPage > FirstPage;
                if (_hasPrevPage != result)
                {
                    _hasPrevPage = result;
                    return _hasPrevPage;
                }
                else
                    return result;
            }
        }
        private int _itemsCount;
        public int ItemsCount
        {
            get
            {
                return _itemsCount;
            }
            set
            {
                _itemsCount = value;
                // Rounds up, for example 61 items at 30 per page gives 3 pages.
                PageCount = (int)Math.Ceiling(value * 1.0 / PageCapacity);
            }
        }
        private int _maxDisplayPageCount;
        public int MaxDisplayPageCount
        {
            get
            {
                return _maxDisplayPageCount;
            }
            set
            {
                // Only lowers DisplayPageCount; a larger maximum takes effect at the next
                // PageCount assignment.
                _maxDisplayPageCount = value;
                if (_maxDisplayPageCount < DisplayPageCount)
                    DisplayPageCount = _maxDisplayPageCount;
            }
        }
        public ICommand NextPageCommand { get; private set; }
        private List<int> _pageArray;
        public List<int> PageArray
        {
            get
            {
                return _pageArray;
            }
            private set
            {
                _pageArray = value;
                if (_pageArray.Count > 0)
                {
                    // A fold appears when at least one page lies between the array and the first
                    // or last page. For example, [2..6] of 10 folds only after, and [5..9] folds
                    // only before.
                    FoldPagesFront = _pageArray.FirstOrDefault() - 1 > FirstPage;
                    FoldPagesAfter = _pageArray.LastOrDefault() + 1 < PageCount;
                }
                else
                {
                    FoldPagesFront = FoldPagesAfter = false;
                }
                OnPropertyChanged("PageArray");
            }
        }
        private int _pageCapacity;
        public int PageCapacity
        {
            get { return _pageCapacity; }
            set
            {
                _pageCapacity = value;
                // Recomputes the page count from the existing ItemsCount with the new capacity.
                PageCount = (int)Math.Ceiling(ItemsCount * 1.0 / value);
                OnPropertyChanged("PageCapacity");
            }
        }
        public int PageCount
        {
            get
            {
                return Model.PageCount;
            }
            set
            {
                Model.PageCount = value;
                // Two is subtracted because the first and last pages are shown separately. For
                // example, 10 pages with a maximum of 5 gives 5, 4 pages gives 2, and 1 page gives
                // 0.
                var count = PageCount - 2;
                DisplayPageCount = count >= MaxDisplayPageCount ? MaxDisplayPageCount : count >= 0 ? count : 0;
                OnPropertyChanged("ShowLastPage");
                OnPropertyChanged("PageCount");
                OnPropertyChanged("HasNextPage");
                OnPropertyChanged("HasPrevPage");
                OnPropertyChanged("ShowPageJumper");
                RaiseCanExecuteChanged();
            }
        }
        public ICommand PreviousPageCommand { get; private set; }
        public bool ShowLastPage { get { return PageCount > FirstPage; } }
        public bool ShowPageJumper { get { return PageCount > 8; } }
        public ICommand SwitchPageCommand { get; private set; }
        public PagerModel Model { get; } = new PagerModel();
        /// <summary>
        /// PageCapacity is set here, so later ItemsCount assignments divide by 30 rather than 0.
        /// </summary>
        public PagerViewModel()
        {
            MaxDisplayPageCount = 5;
            PageCapacity = 30;
        }
        public override void OnInitialized()
        {
            CurrentPage = FirstPage;
            SwitchPageCommand = new DelegateCommand(parameter =>
            {
                int page = FirstPage;
                // A blank parameter jumps to the first page; otherwise it is converted to an int
                // and clamped by the CurrentPage setter.
                if (!string.IsNullOrWhiteSpace(parameter.ToString()))
                    page = Convert.ToInt32(parameter);
                CurrentPage = page;
                View.CurrentPage = CurrentPage;
            }, null);
            PreviousPageCommand = new DelegateCommand(a =>
            {
                // Goes through the clamping setter; HasPrevPage and HasNextPage disable these
                // commands at the ends.
                CurrentPage--;
                View.CurrentPage = CurrentPage;
            },
                parameter => HasPrevPage);
            NextPageCommand = new DelegateCommand(a =>
            {
                CurrentPage++;
                View.CurrentPage = CurrentPage;
            },
                parameter => HasNextPage);
        }
        private void DecidePageArray()
        {
            // The window is centred on the current page and kept inside 2..PageCount-1. For
            // example, with 10 pages and 5 shown, page 1 gives index -1, raised to 2 (pages 2-6),
            // and page 9 gives 7, lowered to 5 (pages 5-9).
            int index = CurrentPage - DisplayPageCount / 2;
            if (index < 2)
                index = 2;
            if (index > PageCount - DisplayPageCount)
                index = PageCount - DisplayPageCount;

            var list = new List<int>();
            for (int i = 0; i < DisplayPageCount; i++)
                list.Add(i + index);
            PageArray = list;
        }
        private void RaiseCanExecuteChanged()
        {
            (PreviousPageCommand as DelegateCommand)?.RaiseCanExecuteChanged();
            (NextPageCommand as DelegateCommand)?.RaiseCanExecuteChanged();
        }
    }
}
