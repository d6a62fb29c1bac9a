/*
 * Picks one of three bound meanings for a MultiBinding, chosen by the app's language setting.
 */
using System;
using System.Globalization;

namespace M_ArabicMusnad_Dictionary
{
    public class LocalizeWord : IMultiValueConverter
    {
        // values: arabic, german, english
        public object Convert(object[] values, Type targetType, object parameter, CultureInfo culture)
        {
            // "ar" returns index 0 and "de" index 1. Any other setting, null included, falls back
            // to index 2, so that binding needs all three values.
            if (App._mySettings.sprache == "ar") return values[0];
            if (App._mySettings.sprache == "de") return values[1];
            return values[2];
        }

        public object[] ConvertBack(object value, Type[] targetTypes, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
