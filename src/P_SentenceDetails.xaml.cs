/*
 * Shows one sentence from a list with its meanings, and lets the user step through the list by
 * swiping. The constructor stores the list and start index, then DispalySentence binds the current
 * sentence, updates the position label and abbreviates the grammar text in each meaning; SwipeTo
 * moves the index within bounds and redisplays.
 */
namespace M_ArabicMusnad_Dictionary {
    public partial class P_SentenceDetails: ContentPage {

        //############################################################

        List<Sentence> sentences;

        int aktPos = -1;
        
        public P_SentenceDetails(int idx, List<Sentence> sätze) {
            InitializeComponent();

            this.aktPos = idx;
            this.sentences = sätze;
            DispalySentence();
        }

        private void DispalySentence() {
            this.BindingContext = this.sentences[this.aktPos];

            // The label is one-based, so aktPos 0 of 5 sentences shows " 1 / 5".
            Lbl_xOFy.Text = $" {this.aktPos + 1} / {this.sentences.Count}";

            var sMeanings = App.GetMusnadWords((this.BindingContext as Sentence)!.musnadLt);

            for (int i = 0; i < sMeanings.Count; i++) {
                sMeanings[i] = GetGrammer(sMeanings[i], "(", ")");
            }

            ColV_SignMeanings.ItemsSource = sMeanings;
		}

       
        protected override void OnAppearing() {
            base.OnAppearing();
        }

        //######################################################################

        private string GetGrammer(string inf, string startSign, string endSign) {
            // Takes the text between the first startSign and the first endSign, so "go (verb)"
            // gives "verb"; if either sign is missing or they are out of order, Substring throws.
            var idx1 = inf.IndexOf(startSign);
            var idx2 = inf.IndexOf(endSign);

            string grammer = inf.Substring(idx1 + 1, idx2 - idx1 - 1);

            string? abrevGr = new GetAbbreviation().Convert(grammer, null, null, null).ToString();

            // A grammar part of a single space leaves the meaning unchanged.
            if (grammer == " ") {
                return inf;
            } else {
                // Replace changes every occurrence of the grammar text in the meaning, including
                // any outside the parentheses.
                return inf.Replace(grammer, abrevGr);
            }
        }

        //######################################################################

        private void Deteils_Swiped(object sender, SwipedEventArgs e) {
            switch (e.Direction) {
                // A right swipe moves forward and a left swipe moves back.
                case SwipeDirection.Right:
                    SwipeTo(1);
                break;

                case SwipeDirection.Left:
                    SwipeTo(-1);
                break;
            }
        }

        //################################################################

        void SwipeTo(int inc) {
            var idx = this.aktPos + inc;

            // A swipe past either end is ignored, so the index stays at the first or last
            // sentence.
            if (idx < 0 || idx >= this.sentences.Count) {
                return;
            }

            this.aktPos = idx;
            DispalySentence();

        }

    }
}
