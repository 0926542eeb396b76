/*
 * Base for keyword searches: the view binds Keyword and uses ClickSearchCommand, which calls the
 * subclass's Search.
 */
using System.Windows.Input;
using BrimeVik.UI.Commands;

namespace BrimeVik.UI.ViewModels
{
    /// <summary>
    /// A view model that searches by keyword; ClickSearchCommand runs Search.
    /// </summary>
    public abstract class SearchViewModel : BaseViewModel
    {
        private string _keyword;

        protected SearchViewModel()
        {
            // Search cannot execute while IsLoading is true; subclasses override IsLoading to
            // track their loads.
            ClickSearchCommand = new DelegateCommand(a => Search(), a => !IsLoading);
        }

        public ICommand ClickSearchCommand { get; }

        public virtual bool IsLoading { get; set; }

        public string Keyword
        {
            get { return _keyword; }
            set
            {
                _keyword = value;
                OnPropertyChanged("Keyword");
            }
        }

        public abstract void Search();

        public abstract void SelectCategory(string categoryId);
    }
}
