using System;
using System.Globalization;
using System.Windows.Data;

namespace BrimeVik.UI.Converters.TextConverter
{
    /// <summary>
    /// Number to text and back for generated inputs; text that doesn't parse leaves the source as
    /// it is.
    /// </summary>
    public abstract class NumberStringConverter<T> : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value?.ToString() ?? "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            try
            {
                return System.Convert.ChangeType(value as string, typeof(T), culture);
            }
            catch (Exception)
            {
                return Binding.DoNothing;
            }
        }
    }

    public class Int32StringConverter : NumberStringConverter<int> { }

    public class Int64StringConverter : NumberStringConverter<long> { }

    public class FloatStringConverter : NumberStringConverter<float> { }

    public class DoubleStringConverter : NumberStringConverter<double> { }
}
