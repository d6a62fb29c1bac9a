/*
 * One row of a character table that pairs a letter across several scripts with a Latin
 * transliteration, identified by an integer id.
 */
namespace M_ArabicMusnad_Dictionary
{
    public class CharSet
    {
        public string musnad { get; set; }
        public string musnad_ONA { get; set; }
        public string phoenician { get; set; }
        public string nabatean { get; set; }
        public string arabic { get; set; }
        public string latin { get; set; }

        public int id { get; set; }
    }
}
