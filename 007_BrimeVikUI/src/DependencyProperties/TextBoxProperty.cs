using System.Windows;

namespace BrimeVik.UI.DependencyProperties
{
    /// <summary>
    /// Attached prompt text shown by a text box's style while the box is empty.
    /// </summary>
    public static class TextBoxProperty
    {
        public static readonly DependencyProperty PromptTextProperty =
            DependencyProperty.RegisterAttached("PromptText", typeof(string), typeof(TextBoxProperty), new PropertyMetadata(""));

        public static string GetPromptText(DependencyObject obj)
        {
            return (string)obj.GetValue(PromptTextProperty);
        }

        public static void SetPromptText(DependencyObject obj, string value)
        {
            obj.SetValue(PromptTextProperty, value);
        }
    }
}
