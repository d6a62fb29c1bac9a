using M_ArabicMusnad_Dictionary.Resources.Resx;

namespace M_ArabicMusnad_Dictionary.Classes
{
    public class Frage
    {
        //Frage
        public string fID { get; set; }
        public string fTyp { get; set; } //UI Filter
        public string fLevel { get; set; }
        public string fObjekt { get; set; } //random, z.B. Grafik, Wort
        public string fThema { get; set; } //Sitzungen
        public string fText { get; set; } //Fragetext
        public string f_de { get; set; } //Frage auf Deutsch
        public string f_en { get; set; } //Frage auf Englisch
        public string f_farbe { get; set; } //Farbcode
        public List<Antwort> fAntworten { get; set; }

        //Konstruktor
        public Frage()
        {
            fAntworten = new List<Antwort>();
        }
        public LernElement StelleFrage(int fArt, List<LernElement> lernDaten, List<Word> lernMenge)
        {
            LernElement aw; //the solution
            Random rd = new Random(Guid.NewGuid().GetHashCode());
            do
            {
                aw = lernDaten[rd.Next(lernDaten.Count)];
            } while (aw.aktiv != true); //don't take elements that were never activated

            var tempWord = lernMenge.Where(w => w.id == aw.wID).FirstOrDefault(); //identify word 4 solution
            int index = lernMenge.IndexOf(tempWord); //and store its index

            //choose 3 random additional words
            List<int> sugWords = new List<int>() { index };  //store additional indexes in list, start by solution word
            do
            {
                int i = rd.Next(lernMenge.Count);
                if (!sugWords.Contains(i)) //exclude the correct and the dupes
                {
                    sugWords.Add(i);
                }
            } while (sugWords.Count < 4);

            //time for formulating the question
            switch (fArt)
            {
                case 0: //translate Cuneif
                    this.fObjekt = aw.cuneiform;
                    for (int i = 0; i < sugWords.Count; i++) //add 4 answers
                    {
                        this.fAntworten.Add(new Antwort { aText = lernMenge[sugWords[i]].wordLt, aStatus = false });
                    }
                    break;
                case 1: //translate Musnad/Latin
                    this.fObjekt = aw.name;
                    for (int i = 0; i < sugWords.Count; i++) //add answers
                    {
                        this.fAntworten.Add(new Antwort { aText = lernMenge[sugWords[i]].musnad, aStatus = false });
                    }
                    break;
                case 2: //identify Cuneif meanings
                    this.fObjekt = aw.cuneiform;
                    for (int i = 0; i < sugWords.Count; i++) //add answers
                    {
                        string antwort = string.Empty;
                        if(App._mySettings.sprache == "ar")
                        {
                           antwort = lernMenge[sugWords[i]].arabic;
                        }
                        else if(App._mySettings.sprache == "de")
                        {
                            antwort = lernMenge[sugWords[i]].german;
                        }
                        else
                        {
                            antwort = lernMenge[sugWords[i]].english;
                        }
                        this.fAntworten.Add(new Antwort { aText = antwort, aStatus = false });
                    }
                    break;
            }

            this.fAntworten[0].aStatus = true; //1st is the solution
            this.fAntworten = this.fAntworten.OrderBy(a => Guid.NewGuid()).ToList();
            return aw;
        }
    }

    public class Antwort
    {
        public int id { get; set; }
        public bool aStatus { get; set; }
        public string aText { get; set; }
        public string aName { get; set; }
        public string aLogogram { get; set; }
        public string aAktion { get; set; }
        public string aGender { get; set; }
        public Antwort() { }
    }
}
