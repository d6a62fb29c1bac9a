/*
 * Maps a bound value to a localized text for one-way bindings.
 */
using System;
using System.Globalization;

namespace M_ArabicMusnad_Dictionary
{
    public class Bool2Text : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only a boxed true picks the "richtig" resource text; every other value, null
            // included, picks "falsch".
            return value is true ? App.GetResxText("richtig") : App.GetResxText("falsch");
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
