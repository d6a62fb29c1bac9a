/*
 * One-way binding converter that turns an integer hint level into a text color. Levels 1 to 3 step
 * from orange through orange-red to red, and any other level gives black.
 */
using System;
using System.Globalization;

namespace M_ArabicMusnad_Dictionary
{
    internal class ColorHints : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            Microsoft.Maui.Graphics.Color result;
            // This is an unboxing cast, so a null or non-int value throws instead of reaching the
            // default branch.
            var hintLvl = (int)value;

            switch(hintLvl)
            {
                case 1:
                    result = Microsoft.Maui.Graphics.Colors.Orange;
                    break;
                case 2:
                    result = Microsoft.Maui.Graphics.Colors.OrangeRed;
                    break;
                case 3:
                    result = Microsoft.Maui.Graphics.Colors.Red;
                    break;
                default:
                    result = Microsoft.Maui.Graphics.Colors.Black;
                    break;
            }

            return result;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
