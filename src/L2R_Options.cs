/*
 * Ignores the bound value and returns right-to-left layout when the current language is "ar", and
 * left-to-right otherwise.
 */
using System;
using System.Globalization;
using System.Reflection.Emit;

namespace M_ArabicMusnad_Dictionary
{
    internal class L2R_Options : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The language is read at each conversion, so the direction only changes when the
            // binding re-evaluates.
            if(App._mySettings.sprache == "ar")
            {
                return Microsoft.Maui.FlowDirection.RightToLeft;
            }
            return Microsoft.Maui.FlowDirection.LeftToRight;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
