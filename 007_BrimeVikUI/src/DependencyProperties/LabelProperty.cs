/*
 * Registers two attached properties on LabelProperty: a command stored under the name GotSelected
 * and a boolean IsSelected flag. Static Get/Set pairs read and write them on any DependencyObject.
 */
using System.Windows;
using System.Windows.Input;

namespace BrimeVik.UI.DependencyProperties
{
    static class LabelProperty
    {
        /// <summary>
        /// Attached command property.
        /// </summary>
        public static DependencyProperty GotSelected = DependencyProperty.RegisterAttached(
            "GotSelected" ,
            typeof(ICommand) ,
            typeof(LabelProperty) ,
            new PropertyMetadata()
            );

        /// <summary>
        /// Defaults to false, so GetIsSelected can unbox the value on an object where it was never
        /// set.
        /// </summary>
        public static DependencyProperty IsSelectedProperty = DependencyProperty.RegisterAttached(
            "IsSelected" ,
            typeof(bool) ,
            typeof(LabelProperty) ,
            new UIPropertyMetadata(false)
            );

        /// <summary>
        /// Returns the command that SetGotSelected stores.
        /// </summary>
        public static ICommand GetGotSelected(DependencyObject dependencyObject)
        {
            // The metadata gives no default, so this returns null until SetGotSelected has stored
            // a command on the object.
            return (ICommand)dependencyObject.GetValue(GotSelected);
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
