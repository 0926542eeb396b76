using System.Windows;
using System.Windows.Controls;
using BrimeVik.UI.Theme;

namespace BrimeVik.UI.UIServices
{
    /// <summary>
    /// Attached flag any element can carry; it defaults to false, so unset elements read as not
    /// selected.
    /// </summary>
    public static class SelectionService
    {
        // Using a DependencyProperty as the backing store for IsSelected.  This enables animation, styling, binding, etc...
        public static readonly DependencyProperty IsSelectedProperty =
            DependencyProperty.RegisterAttached("IsSelected", typeof(bool), typeof(SelectionService), new PropertyMetadata(false));

        /// <summary>
        /// Returns false for elements where the flag was never set, because of the registered
        /// default.
        /// </summary>
        public static bool GetIsSelected(DependencyObject obj)
        {
            return (bool)obj.GetValue(IsSelectedProperty);
        }

        public static void SetIsSelected(DependencyObject obj, bool value)
        {
            obj.SetValue(IsSelectedProperty, value);
        }
    }
}
