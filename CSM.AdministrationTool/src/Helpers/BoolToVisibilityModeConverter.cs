/*
 * Maps an overlay visibility mode to a bool and back, where true means Collapsed and any other
 * value reads as false.
 */
using System;
using System.Globalization;
using System.Windows.Data;
using CSM.Shared.Visibility;

namespace CSM.AdministrationTool.Helpers
{
    public class BoolToVisibilityModeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value != null && value.GetType().IsEnum)
                return Equals(value, OverlayVisibilityMode.Collapsed);

            return false;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // False, null and any non-bool value all map to Visible, so a round trip turns every
            // non-Collapsed mode into Visible.
            return value is bool && (bool)value ? OverlayVisibilityMode.Collapsed : OverlayVisibilityMode.Visible;
        }
    }
}
