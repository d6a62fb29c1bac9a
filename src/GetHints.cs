/*
 * Builds a hint string that explains the special transliteration symbols found in a value. The
 * symbols and meaning lists are parallel, so a symbol's index in one list gives its explanation in
 * the other.
 */
using Microsoft.Maui.Graphics.Text;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace M_ArabicMusnad_Dictionary
{
    internal class GetHints : IValueConverter
    {
        readonly List<char> symbols = new List<char> { 'ʾ', 'ḍ', 'ṣ', 'ṯ', 'ġ', 'ʿ', '3', 'ḫ', 'ḥ', 'š', 'u', 'ẓ', 'ṭ', 'ḏ', 'w' };
        readonly List<string> meaning = new List<string> { "ء/a", "ض", "ص", "ث", "غ", "ع", "ع","خ", "ح", "ش", "أُ", "ظ" ,"ط" ,"ذ" ,"و" };
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is null) { return value; }
            string val = value.ToString();
            string hints = "";
            List<char> ch = new List<char>();
            foreach(char c in val)
            {
                // ch records the symbols already reported, so each symbol appears once, in order
                // of first occurrence. For example, "ww" gives only "w= و".
                if (ch.Contains(c)==false && symbols.Contains(c))
                {
                    ch.Add(c);
                    int x = symbols.IndexOf(c);
                    hints += $"{c}= {meaning[x]}; ";
                }
            }
            // Removes the separator after the last entry. If no symbols are found, the result is
            // an empty string.
            if(hints.EndsWith("; "))
            {
                hints = hints.Substring(0, hints.Length - 2);
            }
            
            return hints;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
