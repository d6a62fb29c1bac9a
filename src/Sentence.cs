/*
 * One example sentence record with an id, Musnad text in three forms, English, Arabic and German
 * translations, a reference, hints and two tag fields.
 */
namespace M_ArabicMusnad_Dictionary

{
    public class Sentence
    {
        public int id { get; set; }
        public string musnad { get; set; }
        public string musnadLt { get; set; }
        public string musnadAr { get; set; }
        public string english { get; set; }
        public string arabic { get; set; }
        public string german { get; set; }
        public string reference { get; set; }
        public string hints { get; set; }
        public string tagAr { get; set; }
        public string tagEn { get; set; }


    }
}
