/*
 * Pop-up message control; its view model is resolved and bound before the XAML is loaded.
 */
using System.Windows.Controls;
using BrimeVik.UI.Interfaces;
using BrimeVik.UI.Mixins;

namespace BrimeVik.UI.Views
{
    public partial class PopupMessageView : UserControl, IView
    {
        public PopupMessageView()
        {
            this.BindViewModel();
            InitializeComponent();
        }
    }
}
