using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace NORVITRA.Controls.Converters
{
    /// <summary>
    /// Visible when the bound value equals the converter parameter, otherwise Collapsed. A string parameter is
    /// converted to T first, so XAML can write an enum member by name. Closed over a concrete T by a subclass,
    /// since XAML cannot name a generic type.
    /// </summary>
    public class ValueEqualsParameterVisibilityConverter<T> : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is T))
            {
                return Visibility.Collapsed;
            }

            object expected = parameter;
            string text = parameter as string;
            if (text != null && typeof(T) != typeof(string))
            {
                expected = TypeDescriptor.GetConverter(typeof(T)).ConvertFromInvariantString(text);
            }

            return Equals(value, expected) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }
    }
}
