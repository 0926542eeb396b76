using System.Windows;
using BrimeVik.UI.Facades;

namespace BrimeVik.UI.Views
{
    /// <summary>
    /// A family's details, with its place (or download) button; placing closes the dialog.
    /// </summary>
    public partial class ModelDialog : ModalWindow
    {
        public ModelDialog(RfaFileEntityFacade facade)
        {
            DataContext = facade;
            InitializeComponent();
        }

        private void Place_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
    }
}
