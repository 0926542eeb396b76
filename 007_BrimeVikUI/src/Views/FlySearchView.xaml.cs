using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using BrimeVik.UI.ViewModels;

namespace BrimeVik.UI.Views
{
    /// <summary>
    /// Quick search over the main window: Return searches the public library for the text typed,
    /// Escape or leaving the box closes it.
    /// </summary>
    public partial class FlySearchView : UserControl
    {
        public FlySearchView()
        {
            InitializeComponent();
        }

        public void Show()
        {
            Visibility = Visibility.Visible;
            KeywordBox.Focus();
        }

        private void KeywordBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                var viewModel = (Window.GetWindow(this) as MainWindow)?.PublicView.DataContext as SearchViewModel;
                if (viewModel != null)
                {
                    viewModel.Keyword = KeywordBox.Text;
                    viewModel.Search();
                }
            }
            if (e.Key == Key.Return || e.Key == Key.Escape)
            {
                Visibility = Visibility.Collapsed;
            }
        }

        private void KeywordBox_LostFocus(object sender, RoutedEventArgs e)
        {
            Visibility = Visibility.Collapsed;
        }
    }
}
