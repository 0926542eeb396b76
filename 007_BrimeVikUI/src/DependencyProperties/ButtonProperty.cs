/*
 * Registers two WPF attached properties owned by ButtonProperty: a corner radius that defaults to
 * zero and a hover brush with no default. Static Get/Set pairs read and write them on any
 * DependencyObject.
 */
using System.Windows;
using System.Windows.Media;

namespace BrimeVik.UI.DependencyProperties
{
    class ButtonProperty
    {
        internal static DependencyProperty CornerRadiusProperty = 
            DependencyProperty.RegisterAttached("CornerRadius", typeof(CornerRadius), typeof(ButtonProperty), new PropertyMetadata(new CornerRadius(0)));

        /// <summary>
        /// UIPropertyMetadata is given no default value, so GetHoverBackground returns null on any
        /// object where no brush has been set.
        /// </summary>
        internal static DependencyProperty HoverBackgroundProperty = 
            DependencyProperty.RegisterAttached("HoverBackground", typeof(Brush), typeof(ButtonProperty), new UIPropertyMetadata());

        internal static CornerRadius GetCornerRadius(DependencyObject obj)
        {
            return (CornerRadius)obj.GetValue(CornerRadiusProperty);
        }

        internal static void SetCornerRadius(DependencyObject obj , CornerRadius radius)
        {
            obj.SetValue(CornerRadiusProperty , radius);
        }

        internal static Brush GetHoverBackground(DependencyObject obj)
        {
            return (Brush)obj.GetValue(HoverBackgroundProperty);
        }

        internal static void SetHoverBackground(DependencyObject obj , Brush value)
        {
            obj.SetValue(HoverBackgroundProperty , value);
        }
    }
}
