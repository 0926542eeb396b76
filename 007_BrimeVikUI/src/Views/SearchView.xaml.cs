using System.Windows;
using System.Windows.Controls;
using BrimeVik.UI.ViewModels;
using BrimeVik.UI.Interfaces;

namespace BrimeVik.UI.Views
{
    public partial class SearchView : UserControl, IView
    {
        public SearchView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Selects the given category in the search view model.
        /// </summary>
        public void SelectCategory(string categoryId)
        {
            // Throws InvalidCastException unless DataContext is a SearchViewModel; a null
            // DataContext fails on the next line instead.
            var vm = (SearchViewModel)DataContext;
            vm.SelectCategory(categoryId);
        }
    }
}
