/*
 * Holds the dictionary, sentences, settings and type labels in static fields that the rest of the
 * app reads. The constructor restores settings from Preferences, or builds defaults from the
 * device culture, and sets the translator culture before the shell is created. OnStart then loads
 * the embedded XML data, reapplies saved word selections, and navigates to the saved start page.
 * OnSleep writes the selected word ids and the settings back to Preferences. GetMusnadWords turns
 * a transliterated text into formatted dictionary lines by trying exact matches, then shortened
 * forms, then prefixed forms.
 */
using banditoth.MAUI.Multilanguage.Interfaces;
using System.Runtime.CompilerServices;
using System.Text.Json;

namespace M_ArabicMusnad_Dictionary;

public partial class App : Application
{
    public static List<Word> _dictionary;
    public static List<Sentence> _sentences;
    public static AppSettings _mySettings;
    public static List<string> _typeValues;

    public static IServiceProvider ServiceProvider { get; private set; }
    
    private static ITranslator translator;

    public App(IServiceProvider serviceProvider)
    {
        ServiceProvider = serviceProvider;
        // Runs first so the translator culture is set before any translation is requested,
        // including the type values read below.
        GetSettings();
        
        InitializeComponent();

        MainPage = new AppShell();
        // The translated resource is split on carriage returns, giving one list entry per line of
        // the resource text.
        _typeValues = GetResxText("typeValues").Split('\r').ToList();
    }

    private void GetSettings()
    {
        var settings = Preferences.Default.Get("mySettings", "", null);
        if(string.IsNullOrEmpty(settings))
        {
            string sprache = System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName;
            // Only Arabic, English and German are offered, so any other device language, such as
            // "fr", falls back to "en".
            sprache = new List<string>(new[] { "ar", "en", "de" }).Contains(sprache) ? sprache : "en";
                      
            _mySettings = new AppSettings
            {
                sprache = sprache,
                firstStart = true,
                startPage = "Welcome",
            };
        }
        else
        {
            _mySettings = JsonSerializer.Deserialize<AppSettings>(settings);
            
        }
        translator = ServiceProvider.GetService<ITranslator>();
        translator.SetCurrentCulture(new System.Globalization.CultureInfo(_mySettings.sprache));
    }

    protected override async void OnStart()
    {
        base.OnStart();
        _dictionary = await MStrorage.GetEmbeddedXML<List<Word>>("Dictionary.xml");
        // Must follow the dictionary load, because GetSelectedWords walks _dictionary to mark the
        // saved ids.
        GetSelectedWords();
        _sentences = await MStrorage.GetEmbeddedXML<List<Sentence>>("Sentences.xml");

        // The default start page "Welcome" causes no navigation, so the shell keeps its own first
        // page.
        if (_mySettings.startPage != "Welcome")
        {
            await Shell.Current.GoToAsync($"///{_mySettings.startPage}");
        }
        if (_mySettings.firstStart)
        {
            // The cleared flag is only persisted when OnSleep saves the settings.
            _mySettings.firstStart = false;
            await Shell.Current.DisplayAlert(GetResxText("welcome"), GetResxText("firstStart"), GetResxText("ok"), SetFlowDirection());
        }
    }

    protected override void OnSleep()
    {
        base.OnSleep();
        var selected = new List<int>();
        // Selections are saved only once the dictionary has loaded, but the settings are saved
        // either way.
        if (_dictionary != null)
        {
            foreach (Word g in _dictionary)
            {
                if (g.isSelected) selected.Add(g.id);
            }
            Preferences.Default.Set("isSelected", JsonSerializer.Serialize(selected));
        }
        Preferences.Default.Set("mySettings", JsonSerializer.Serialize(_mySettings));
    }

    public static string GetResxText(string text)
    {
        translator = ServiceProvider.GetService<ITranslator>();
        return translator.GetTranslation(text);
    }

    public static FlowDirection SetFlowDirection()
    {
            // A translated value containing "ToLeft" selects right-to-left, so the layout
            // direction follows the active language.
            if ( App.GetResxText("flowDirection").Contains("ToLeft")) { return FlowDirection.RightToLeft; }
                else
                { return FlowDirection.LeftToRight; }
    }

    internal static void GetSelectedWords()
    {
        List<int> isSelected;
        var selected = Preferences.Default.Get("isSelected", "", null);
        // An empty stored value means nothing was selected yet, and no word is marked.
        if (string.IsNullOrEmpty(selected))
        {
            isSelected = [];
        }
        else
        {
            isSelected = JsonSerializer.Deserialize<List<int>>(selected);
        }
        if (isSelected.Count > 0)
        {
            foreach (Word g in _dictionary)
            {
                if (isSelected.Contains(g.id))
                {
                    g.isSelected = true;
                }
            }
        }
    }
    /// <summary>
    /// sucht ein Wort raus.
    /// </summary>
    public static List<string> GetMusnadWords(string inhalt)
    {
        if (string.IsNullOrEmpty(inhalt)) return new List<string>();
        // Trailing periods are removed and the text is split on spaces and hyphens, so "a b-c."
        // yields "a", "b" and "c".
        var worte = inhalt.TrimEnd('.').Split([' ', '-']);
        List<string> words = [];

        foreach (var word in worte)
        {
            var found = _dictionary.Where(w => w.wordLt.Equals(word, StringComparison.InvariantCultureIgnoreCase))
                .Select(w => $"{w.wordAr}: {w.musnad} ({w.grammer} {w.gender}) = {GetMeaning(w)}").ToList();
            // Each word stops at the first stage that finds matches, so later stages run only for
            // words not yet found.
            if (found.Count > 0) { words.AddRange(found); continue; }
            found = GetWordFor(word);
            if (found.Count > 0) { words.AddRange(found); continue; }

            string wrd = word.ToLower();

            // Last stage: the word is looked up with one of the prefixes ḏ, ḏt or k (joined by a
            // space or hyphen) or b- in front of it, compared in lower case.
            var found5 = _dictionary.Where(w =>
                w.wordLt.ToLower().Equals("ḏ-"+wrd) ||
                w.wordLt.ToLower().Equals("ḏ "+wrd) ||
                w.wordLt.ToLower().Equals("ḏt-" + wrd) ||
                w.wordLt.ToLower().Equals("ḏt " + wrd) ||
                w.wordLt.ToLower().Equals("k-" + wrd) ||
                w.wordLt.ToLower().Equals("k " + wrd) ||
                w.wordLt.ToLower().Equals("b-" + wrd)
                ).Select(w => $"{w.wordAr}: {w.musnad} ({w.grammer} {w.gender}) = {GetMeaning(w)}").ToList();

            if (found5.Count > 0) { words.AddRange(found5); continue; }

        }
        // Distinct drops repeated lines, for example when the same word occurs twice in the text.
        return words.Distinct().ToList();
    }

    private static List<string> GetWordFor(string word)
    {
        // When neither shortening rule applies, both helpers return an empty string, which only
        // matches entries whose wordLt is empty.
        return _dictionary.Where(w => w.wordLt.Equals(GetOmitted(word), StringComparison.InvariantCultureIgnoreCase) ||
                                      w.wordLt.Equals(GetTrimmed(word), StringComparison.InvariantCultureIgnoreCase)).Select(w => $"{w.wordAr}: {w.musnad} ({w.grammer} {w.gender}) = {GetMeaning(w)}").ToList();
    }

    private static string GetOmitted(string word)
    {
        // Drops a leading y, h or m, so "mlk" becomes "lk".
        if (word.StartsWith('y') || word.StartsWith('h') || word.StartsWith('m'))
        {
            return word[1..];
        }
        return "";
    }

    private static string GetTrimmed(string word)
    {
        // Drops a trailing n, m, t or w, so "mlkn" becomes "mlk".
        if (word.EndsWith('n') || word.EndsWith('m') || word.EndsWith('t') || word.EndsWith('w'))
        {
            return word[..^1];
        }
        return "";
    }

    public static string GetMeaning(Word g)
    {
        // Any language other than "ar" or "de" uses the English meaning.
        if (_mySettings.sprache == "ar") return g.arabic;
        if (_mySettings.sprache == "de") return g.german;
        return g.english;
    }
}
