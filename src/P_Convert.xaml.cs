/*
 * Converts typed text into a musnad rendering plus normalized Arabic and Latin spellings, using a
 * character table loaded from an embedded XML resource when the page appears. The convert handler
 * splits the input into text elements, maps each one through the table, warns about any it cannot
 * map, then opens a details page with a single sentence and also shows the results here. The input
 * lives in a static field, so it is shared across instances and restored into the editor on
 * appearing.
 */
using CommunityToolkit.Maui.Core.Platform;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;

namespace M_ArabicMusnad_Dictionary
{
    public partial class P_Convert : ContentPage
    {
        internal static string _input = "";

        public List<CharSet> charSets = null;

        public P_Convert()
        {
            InitializeComponent();
        }

        private async void ContentPage_Appearing(object sender, EventArgs e)
        {
            base.OnAppearing();

            // The table is loaded only while still null, so later appearances reuse it, and its
            // first entry is discarded.
            if (charSets == null)
            {
                charSets = await MStrorage.GetEmbeddedXML<List<CharSet>>("CharsConverterTable.xml");
                if (charSets != null)
                    charSets.RemoveAt(0);
            }

            Edit_arabic.Text = _input;
        }

        void Edit_arabic_Completed(object sender, EventArgs e)
        {
            _input = Edit_arabic.Text;
        }

        async void Btn_Konvert_Clicked(object sender, EventArgs e)
        {
            _input = Edit_arabic.Text;

            if (string.IsNullOrEmpty(_input))
                return;

            _ = Edit_arabic.HideKeyboardAsync(CancellationToken.None);

            string err = "|";
            string output = "";
            string latin = "";
            string arabic = "";

            List<string> list = new List<string>();

            // Text elements keep a base letter and its combining marks together, so they are
            // looked up as one unit.
            TextElementEnumerator enumerator = StringInfo.GetTextElementEnumerator(_input);

            while (enumerator.MoveNext())
                list.Add(enumerator.Current.ToString());

            // These characters pass unchanged into all three outputs.
            List<string> extraChars = new List<string>
            {" ", "\n", "ـ", "(", ")", "-"};

            foreach (string ch in list)
            {
                if (extraChars.Contains(ch))
                {
                    output += ch;
                    latin += ch;
                    arabic += ch;
                }
                else
                {
                    // Matching is by containment, ignoring case, so the first character of each
                    // field serves as the canonical spelling. A null table leaves every element
                    // unmapped.
                    CharSet? set = charSets?.Where(c =>
                        c.arabic.Contains(ch, StringComparison.InvariantCultureIgnoreCase) ||
                        c.latin.Contains(ch, StringComparison.InvariantCultureIgnoreCase)).FirstOrDefault();

                    if (set != null)
                    {
                        output += set.musnad;
                        latin += set.latin[0];
                        arabic += set.arabic[0];
                    }
                    else
                    {
                        err += "|" + ch;
                    }
                }
            }

            // The bracketing bars make the length exceed 2 only when something failed; an unmapped
            // "x" gives "||x|".
            err += "|";
            if (err.Length > 2)
                await DisplayAlert(App.GetResxText("warning"), App.GetResxText("analyzeError") + "\n   " + err, App.GetResxText("ok"));


            List<Sentence> sentences = new List<Sentence>();
            sentences.Add(new Sentence() { musnad = output, musnadAr = arabic, musnadLt = latin });
            await this.Navigation.PushAsync(new P_SentenceDetails(0, sentences));

            Edit_Output.Text = output;
            Lbl_Output.Text = arabic + "  . . .  " + latin;
        }
    }
}
