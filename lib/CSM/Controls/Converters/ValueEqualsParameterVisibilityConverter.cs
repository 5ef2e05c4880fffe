using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace CSM.Controls.Converters
{
    /// <summary>
    /// Visible when the bound value equals the converter parameter, Collapsed otherwise. A
    /// parameter written in XAML arrives as a string and is read as a T first (for an enum, its
    /// member name, e.g. ConverterParameter=Jpeg).
    /// </summary>
    public class ValueEqualsParameterVisibilityConverter<T> : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is T))
                return Visibility.Collapsed;

            T expected;
            if (!TryRead(parameter, culture, out expected))
                return Visibility.Collapsed;

            return Equals(value, expected) ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotSupportedException();
        }

        private static bool TryRead(object parameter, CultureInfo culture, out T result)
        {
            result = default(T);
            if (parameter is T)
            {
                result = (T)parameter;
                return true;
            }

            var text = parameter as string;
            if (text == null)
                return false;

            try
            {
                if (typeof(T).IsEnum)
                    result = (T)Enum.Parse(typeof(T), text, true);
                else
                    result = (T)System.Convert.ChangeType(text, typeof(T), culture);
                return true;
            }
            catch (ArgumentException)
            {
                return false;
            }
            catch (FormatException)
            {
                return false;
            }
        }
    }
}
