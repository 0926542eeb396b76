/*
 * Public library view; its view model is bound before InitializeComponent builds the control.
 */
using System.Windows.Controls;
using BrimeVik.UI.Interfaces;
using BrimeVik.UI.Mixins;

namespace BrimeVik.UI.Views
{
    public partial class PublicView : UserControl, IView
    {
        public PublicView()
        {
            this.BindViewModel();
            InitializeComponent();
        }
    }
}
