using System.Windows;
using System.Windows.Media;
using BrimeVik.UI.Interfaces;
using BrimeVik.UI.Mixins;

namespace BrimeVik.UI.Views
{
    /// <summary>
    /// Base of the windows: its title bar settings, the shared text brush
    /// (BrimeVikNormalTextColorBrush) and, for a window that is an IView, its view model.
    /// </summary>
    public class BaseWindow : Window
    {
        public BaseWindow()
        {
            Resources["BrimeVikNormalTextColorBrush"] = new SolidColorBrush(Color.FromRgb(0x33, 0x33, 0x33));
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            (this as IView)?.BindViewModel();
        }

        public double TitlebarHeight { get; set; } = 30;

        public bool ShowMinButton { get; set; } = true;

        public bool ShowMaxRestoreButton { get; set; } = true;

        public DataTemplate TitleTemplate { get; set; }
    }
}
