/*
 * Turns a word's type code into the App._typeValues lines whose first three characters occur in
 * it, one per output line.
 */
using System;
using System.Globalization;
using System.Linq;

namespace M_ArabicMusnad_Dictionary
{
    public class GetWordType : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null) { return null; }
            var type = value.ToString();
            // Entries are trimmed first, and ones shorter than three characters are skipped. For
            // type "abcd", an entry "bcd x" matches through "bcd".
            var lines = App._typeValues.Select(z => z.Trim()).Where(z => z.Length >= 3 && type.Contains(z[..3]));
            return string.Join("\n", lines);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
