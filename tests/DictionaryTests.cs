namespace Tests;

public class DictionaryTests
{
    /// <summary>
    /// Keeps only the lines indented by two spaces, which are the numbered list rows, so a regex
    /// can span consecutive rows without matching headers or counts.
    /// </summary>
    static string Rows(string screen) => string.Join("\n", screen.Split('\n').Where(l => l.StartsWith("  ")));

    [Fact]
    public void SearchFindsArabicLatinMusnadAndMeaning()
    {
        // One search bar takes Arabic, vowelled Arabic, Latin transliteration, Musnad letters and
        // an English meaning; a type with no text clears the filter, and after language 2 is
        // chosen a German meaning is found too.
        var screens = Phone.Run(Phone.Started(), "go Dictionary", "type SBar_filter مسند", "type SBar_filter سْ",
            "type SBar_filter ʿṯ", "type SBar_filter 𐩣𐩡", "type SBar_filter temple", "type SBar_filter",
            "go Settings", "pick Pkr_Sprache 2", "ok", "go Dictionary", "type SBar_filter Tempel");
        Assert.Contains("ColV_Dictionary: 1 items\n  0. mśnd", screens[2]);
        Assert.Contains("ColV_Dictionary: 2 items\n  0. mśnd", screens[3]);
        Assert.Contains("\n  1. kśwt", screens[3]);
        Assert.Contains("ColV_Dictionary: 1 items\n  0. ʿṯtr", screens[4]);
        Assert.Contains("ColV_Dictionary: 1 items\n  0. mlk", screens[5]);
        Assert.Contains("ColV_Dictionary: 1 items\n  0. byt", screens[6]);
        // With the filter cleared all 35 words return, and the count is printed on its own line
        // above the list.
        Assert.Contains("\n35\nColV_Dictionary: 35 items", screens[7]);
        // After the language change the grammar label of the row follows German as well.
        Assert.Contains("ColV_Dictionary: 1 items\n  0. byt | (Substantiv)", screens[11]);
    }

    [Fact]
    public void FiltersBySelectionLetterAndTypeInOrder()
    {
        // The pickers act on the marks set in earlier steps: toggling row 1 of the two-word list
        // marks kśwt, so picker choice 1 shows only it and choice 2 the other 34 of the 35 words.
        var screens = Phone.Run(Phone.Started(), "go Dictionary", "tap icon_search.png", "pick Pkr_Filter 5",
            "toggle ColV_Dictionary 1", "pick Pkr_Filter 1", "pick Pkr_Filter 2", "pick Pkr_FilterType 2");
        // Tapping the search icon opens the selection picker, whose choice 0 is listed as all
        // words.
        Assert.Contains("Pkr_Filter: Selection: 0) all words", screens[2]);
        Assert.Contains("2 items\n  0. mśnd", screens[3]);
        Assert.Contains("  1. kśwt", screens[3]);
        Assert.Contains("1 items\n  0. kśwt", screens[5]);
        Assert.Contains("34 items", screens[6]);
        Assert.DoesNotContain("kśwt", screens[6]);
        // Joining only list rows lets the regex check that these three words fill the first three
        // rows in this order.
        Assert.Matches("0\\. smhʿly.*\n  1\\. ydʿʾl.*\n  2\\. krbʾl", Rows(screens[7]));
    }

    [Fact]
    public void ChosenWordShowsItsDetailsAndSwipesThroughTheList()
    {
        // Row 0 of the ṣlm search opens its details; swipe left cannot move in a one-word list,
        // overview returns to that list, and in the ʾ list swipes step to neighbouring words.
        var screens = Phone.Run(Phone.Started(), "go Dictionary", "type SBar_filter ṣlm", "pick ColV_Dictionary 0",
            "swipe left", "tap overview", "type SBar_filter ʾ", "pick ColV_Dictionary 0", "swipe right", "swipe left");
        var details = screens[3];
        foreach (var part in new[] { "𐩮𐩡𐩣\nصلم\nstatue\n[Bu]\n[Bu] building and offering", "(noun) masculine singular",
                     "الجذر: صلم    Root: ṣlm", "Plural ʾṣlm.", "ṣlm ḏhb  𐩮𐩡𐩣𐩽𐩹𐩠𐩨", "switch off" })
            Assert.Contains(part, details);
        Assert.DoesNotContain("ColV_Dictionary:", details);
        // Swiping past the end of a one-item list redraws the same details, so the screens differ
        // only in the echoed command.
        Assert.Equal(details.Replace("> pick ColV_Dictionary 0", "> swipe left"), screens[4]);
        Assert.Contains("ColV_Dictionary: 1 items", screens[5]);
        Assert.Contains("\ngod, deity\n", screens[8]);
        Assert.Contains("\nAlmaqah, the chief god of Saba\n", screens[9]);
    }

    [Fact]
    public void MarkedWordsSurviveRestartAndResetClearsThem()
    {
        var phone = Phone.Started();
        // Row 8 is toggled once and row 9 twice, so only row 8 stays marked; the second run on the
        // same phone then shows whether the mark was stored.
        Phone.Run(phone, "go Dictionary", "toggle ColV_Dictionary 8", "toggle ColV_Dictionary 9", "toggle ColV_Dictionary 9");
        var screens = Phone.Run(phone, "go Dictionary", "pick ColV_Dictionary 8", "tap overview",
            "tap icon_search.png", "pick Pkr_Filter 3", "tap overview");
        Assert.Contains("  8. mlk | (noun) | ملك | ★  ملك  mlk | king | 𐩣𐩡𐩫 | switch on", screens[1]);
        Assert.Contains("  9. mkrb | (noun) | مكرب | ★  كرب  krb | mukarrib, the uniting ruler | 𐩣𐩫𐩧𐩨 | switch off", screens[1]);
        Assert.Contains("\nking\n", screens[2]);
        // The detail page of the marked word ends with its switch showing on.
        Assert.EndsWith("switch on\n\n", screens[2]);
        // Selection choice 3 clears every mark, so no row shows switch on any more.
        Assert.DoesNotContain("switch on", screens[5]);
        Assert.Contains("mlk sbʾ  𐩣𐩡𐩫𐩽𐩪𐩨𐩱\nswitch off\n", screens[6]);
    }
}
