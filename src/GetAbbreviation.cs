/*
 * Expands space-separated abbreviations using a resource table whose lines have the form
 * key:col1:col2:col3, and picks the column for the current language.
 */
using System;
using System.Globalization;
using System.Linq;

namespace M_ArabicMusnad_Dictionary
{
    public class GetAbbreviation : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
        
                if (value == null) { return null; }
                var conv_val = "";
                var abbrev = value.ToString().Split(' ');
                // Splitting on carriage return can leave a line feed at the start of each
                // following line; the Trim on the key removes it.
                var tabelle = App.GetResxText("abbrev").Split('\r');
                
                // Tokens with no matching line add nothing to the result, so unknown words are
                // dropped.
                foreach (string s in abbrev)
                {
                    var found = false;
                    foreach (var zeile in tabelle)
                    {
                        if (zeile.Split(':')[0].Trim() == s)
                        {
                            var idx = 1;
                            // Column 1 is the default, 2 is used for "de" and 3 for "ar". With a
                            // line "x:A:B:C" and language "de", token "x" gives "B".
                            if (App._mySettings.sprache == "de") { idx = 2; }
                            else if ( App._mySettings.sprache == "ar") { idx = 3; }
                            if ((idx <= 0) | string.IsNullOrEmpty(s)) { break; };
                            conv_val += zeile.Split(':')[idx] + " ";
                            found = true;
                            break;
                        }
                    else if(found)
                    {
                        conv_val += zeile;
                    }
                    }

                }



                return conv_val.TrimEnd(' ');
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
