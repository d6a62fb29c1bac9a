/*
 * String helpers for search text: one strips diacritical marks, and the other turns Arabic-Indic
 * digits into ASCII digits.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace M_ArabicMusnad_Dictionary
{
    public static class XMethoden
    {

        /// <summary>
        /// Decomposes the text to FormD so accents become separate non-spacing marks, drops those
        /// marks, then recomposes it. For example, "é" becomes "e".
        /// </summary>
        internal static string RemoveDiacritics(this string text) =>
     string.Concat(
         from c in text.Normalize(NormalizationForm.FormD)
         let uc = char.GetUnicodeCategory(c)
         where uc != System.Globalization.UnicodeCategory.NonSpacingMark
         select c)
     .Normalize(NormalizationForm.FormC);

        internal static string GetArabicNummbers(string text)
        {
            List<char> arabNumbers = new List<char> { '٠', '١', '٢', '٣', '٤', '٥', '٦', '٧', '٨', '٩', '0', '1', '2', '3', '4', '5', '6', '7', '8', '9'};
            // Entry i is replaced by entry i+10, so "١٢" becomes "12".
            for(int i=0; i<10; i++)
            {
                text=text.Replace(arabNumbers[i], arabNumbers[i+10]);
            }
            return text;
        }
    }
}
