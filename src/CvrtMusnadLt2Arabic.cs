/*
 * One-way binding converter that renders Latin transliteration as Arabic script, one character at
 * a time. The Latin and Arabic lists are parallel: a letter's index in the Latin list selects the
 * Arabic entry at the same index. Both lists must keep the same order and length.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace M_ArabicMusnad_Dictionary

{
    public class CvrtMusnadLt2Arabic : IValueConverter
    {
         List<string> arabisch = new List<string> { "ض", "ص", "ث", "ق", "ف", "غ", "ع", "ه", "خ", "ح", "ج", "ش", "س", "ي", "ب", "ل", "ء", "ت", "ن", "م", "ك", "و", "سْ", "ظ", "ط", "ذ", "د", "ز", "ر", " ", "،","-","\n","❌","Ⓐ" };



        List<string> latin = new List<string> { "ḍ", "ṣ", "ṯ", "q", "f", "ġ", "ʿ", "h", "ḫ", "ḥ", "g", "š", "s", "y", "b", "l", "ʾ", "t", "n", "m", "k", "w", "ś", "ẓ", "ṭ", "ḏ", "d", "z", "r", " ", ",", "-", "\n", "❌", "Ⓐ" };
        List<string> musnad = new List<string> { "𐩳", "𐩮", "𐩻", "𐩤", "𐩰", "𐩶", "𐩲", "𐩠", "𐩭", "𐩢", "𐩴", "𐩦", "𐩪", "𐩺", "𐩨", "𐩡", "𐩱", "𐩩", "𐩬", "𐩣", "𐩫", "𐩥", "𐩯", "𐩼", "𐩷", "𐩹", "𐩵", "𐩸", "𐩧", "𐩽", "،","-","\n", "❌", "Ⓐ" };
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value is null) { return value; }
            // Lowercasing lets upper-case input match the lower-case table entries. For example,
            // "B" becomes "b", which is found at index 14 and yields "ب".
            string val = value.ToString().ToLower();
            string arabVal = "";

            foreach (char lat in val) {
                
                int idx = latin.IndexOf(lat.ToString().ToLower());
                if (idx >= 0)
                {
                    arabVal += arabisch[idx];
                }
                else
                {
                    // Characters that are not in the table, such as digits, pass through
                    // unchanged.
                    arabVal += lat;
                }
            }

            return arabVal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            throw new NotImplementedException();
        }
    }
}
