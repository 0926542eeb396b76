using System.Windows;
using System.Windows.Input;

namespace BrimeVik.UI.DependencyProperties
{
    static class LabelProperty
    {
        /// <summary>
        /// Attached command property; its getter below reads IsSelectedProperty, not this one.
        /// </summary>
        public static DependencyProperty GotSelected = DependencyProperty.RegisterAttached(
            "GotSelected" ,
            typeof(ICommand) ,
            typeof(LabelProperty) ,
            new PropertyMetadata()
            );

        /// <summary>
        /// Attached selected flag; it defaults to false.
        /// </summary>
        public static DependencyProperty IsSelectedProperty = DependencyProperty.RegisterAttached(
            "IsSelected" ,
            typeof(bool) ,
            typeof(LabelProperty) ,
            new UIPropertyMetadata(false)
            );

        /// <summary>
        /// Returns the selected flag rather than the command, so it does not read back what
        /// SetGotSelected stores.
        /// </summary>
        public static bool GetGotSelected(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(IsSelectedProperty);
        }

        public static void SetGotSelected(DependencyObject dependencyObject , ICommand command)
        {
            dependencyObject.SetValue(GotSelected , command);
        }

        public static bool GetIsSelected(DependencyObject dependencyObject)
        {
            return (bool)dependencyObject.GetValue(IsSelectedProperty);
        }

        public static void SetIsSelected(DependencyObject dependencyObject , bool selected)
        {
            dependencyObject.SetValue(IsSelectedProperty , selected);
        }
    }
}
