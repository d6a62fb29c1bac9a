/*
 * Picks one language from a backslash-separated value: part 0 by default, part 1 for "de" and part
 * 2 for "ar".
 */
using System;
using System.Globalization;

namespace M_ArabicMusnad_Dictionary
{
    internal class GetTextOfLanguage : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if(value is null )
            {
                return value;
            }

            string[] splited=value.ToString().Split('\\');

            string text = App._mySettings.sprache switch
            {
                "ar" => GetText(splited,2),
                "de" => GetText(splited,1),
                _ => splited[0],
            };

            // An empty part also falls back to part 0. For "House\Haus" with language "ar", index
            // 2 is missing, so GetText catches the out-of-range error and "House" is returned.
            if(string.IsNullOrEmpty(text))
            {
                return splited[0];
            }
            return text;
        }

        /// <summary>
        /// Any exception from the index lookup is swallowed, and part 0 is returned instead.
        /// </summary>
        private string GetText(string[] splited, int idx)
        {
            try
            {
               return (splited[idx]); 
               
            }
            catch(Exception e)
            {
                return splited[0];

            }
        }
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
