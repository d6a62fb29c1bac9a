/*
 * Maps a bound value to a display color for one-way bindings.
 */
using System;
using System.Globalization;

namespace M_ArabicMusnad_Dictionary
{
    public class Bool2Farbe : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The pattern matches only a boxed true; false, null and every non-bool value give
            // red.
            return value is true ? Microsoft.Maui.Graphics.Colors.Green : Microsoft.Maui.Graphics.Colors.Red;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
