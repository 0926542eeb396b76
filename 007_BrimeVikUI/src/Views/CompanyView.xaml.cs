/*
 * Binds the view model before InitializeComponent, so it is attached before the XAML builds the
 * control.
 */
using System.Windows.Controls;
using BrimeVik.UI.Interfaces;
using BrimeVik.UI.Mixins;

namespace BrimeVik.UI.Views
{
    public partial class CompanyView : UserControl, IView
    {
        public CompanyView()
        {
            this.BindViewModel();
            InitializeComponent();
        }
    }
}
