/*
 * Drive the sentences, inscriptions and analyzer pages: filtering in any script, sorting, detail
 * pages that list the dictionary words found in a sentence or line, and swipes that stop at both
 * ends of the filtered list. Dialog answers such as ok add no screen, so indexes count commands
 * only.
 */
namespace Tests;

public class SentenceTests
{
    [Fact]
    public void SentencesFilterAndSort()
    {
        // Each sort tap opens a dialog answered ok, so the two taps are screens 6 and 7; the first
        // sorts by length and clears the filter, the second sorts by reference again.
        var screens = Phone.Run(Phone.Started(), "go Sentences", "type Ent_filter ṣlm", "type Ent_filter مَعْبَد",
            "type Ent_filter سْ", "type Ent_filter 𐩹𐩠𐩨", "tap Btn_Sort", "ok", "tap Btn_Sort", "ok");
        // The full set of 11 sentences is counted on its own line above the list.
        Assert.Contains("\n11\nColV_Sentences: 11 items\n  0. 𐩫𐩧𐩨𐩱𐩡𐩽𐩣𐩫𐩧𐩨𐩽𐩪𐩨𐩱 | krbʾl mkrb sbʾ | كربئل مكرب سبأ", screens[1]);
        Assert.Contains("ColV_Sentences: 3 items\n  0. 𐩥𐩽𐩠𐩤𐩬𐩺𐩽𐩲𐩻𐩩𐩧𐩽𐩮𐩡𐩣𐩽𐩹𐩠𐩨 | w hqny ʿṯtr ṣlm ḏhb", screens[2]);
        Assert.Contains("ColV_Sentences: 2 items\n  0. 𐩨𐩬𐩺𐩽𐩨𐩺𐩩𐩽𐩱𐩡𐩣𐩤𐩠 | bny byt ʾlmqh", screens[3]);
        Assert.Contains("ColV_Sentences: 2 items\n  0. 𐩠𐩤𐩬𐩺𐩽𐩣𐩯𐩬𐩵𐩽𐩡𐩽𐩱𐩡𐩣𐩤𐩠 | hqny mśnd l ʾlmqh", screens[4]);
        Assert.Contains("\n  1. 𐩥𐩽𐩫𐩯𐩥𐩩𐩽𐩨𐩽𐩨𐩺𐩩𐩽𐩱𐩡𐩣𐩤𐩠 | w kśwt b byt ʾlmqh", screens[4]);
        Assert.Contains("ColV_Sentences: 2 items", screens[5]);
        Assert.Contains("Sorted by length", screens[6]);
        Assert.Contains("Ent_filter: []", screens[6]);
        Assert.Contains("11 items\n  0. 𐩨𐩽𐩣𐩧𐩺𐩨 | b mryb", screens[6]);
        Assert.Contains("Sorted by reference", screens[7]);
        Assert.Contains("11 items\n  0. 𐩫𐩧𐩨𐩱𐩡𐩽𐩣𐩫𐩧𐩨𐩽𐩪𐩨𐩱 | krbʾl mkrb sbʾ", screens[7]);
    }

    [Fact]
    public void SentenceDetailsListFoundWordsAndSwipeWithinTheList()
    {
        // Row 1 of the three ṣlm sentences is position 2 of 3; swipe right goes to 3 and stays
        // there, swipe left goes back to 1 and stays there, and back reopens the list with its
        // filter kept.
        var screens = Phone.Run(Phone.Started(), "go Sentences", "type Ent_filter ṣlm", "pick ColV_Sentences 1",
            "swipe right", "swipe right", "swipe left", "swipe left", "swipe left", "back", "pick ColV_Sentences 1");
        Assert.Contains(" 2 / 3\n𐩱𐩢𐩵𐩽𐩮𐩡𐩣𐩽𐩹𐩠𐩨𐩽𐩡𐩽𐩦𐩣𐩪\nءحد صلم ذهب ل شمس\nتمثال واحد من البرونز لشمس", screens[3]);
        // Each word of the sentence is listed with its dictionary entry, Arabic form first.
        Assert.Contains("  0. ءحد: 𐩱𐩢𐩵 (numeral masculine) = one\n  1. صلم: 𐩮𐩡𐩣 (noun masculine singular) = statue", screens[3]);
        Assert.Contains("  4. شمس: 𐩦𐩣𐩪 (proper name feminine) = Shams, the sun goddess", screens[3]);
        Assert.Contains(" 3 / 3\n", screens[4]);
        // ṯny ṣlmn: the ending -n is cut to find ṣlm
        Assert.Contains("صلم: 𐩮𐩡𐩣 (noun masculine singular) = statue", screens[4]);
        Assert.Contains(" 3 / 3\n", screens[5]);
        Assert.Contains(" 1 / 3\n", screens[7]);
        Assert.Contains(" 1 / 3\n", screens[8]);
        Assert.Contains("== Sentences ==", screens[9]);
        Assert.Contains(" 2 / 3\n", screens[10]);
    }

    [Fact]
    public void InscriptionsOpenTheirLinesAndTheLinesTheirWords()
    {
        var screens = Phone.Run(Phone.Started(), "go Inscriptions", "type Ent_filter إهداء", "type Ent_filter md 3",
            "type Ent_filter", "pick ColV_Inscriptions 1", "pick ColV_Lines 2", "back", "back", "pick ColV_Inscriptions 1");
        Assert.Contains("3 نقش\nColV_Inscriptions: 3 items\n  0. MD 1 | نقش بناء معبد المقه في مأرب\n  1. MD 2 | نقش إهداء لالمقه\n  2. MD 3", screens[1]);
        Assert.Contains("1 نقش\nColV_Inscriptions: 1 items\n  0. MD 2", screens[2]);
        Assert.Contains("1 نقش\nColV_Inscriptions: 1 items\n  0. MD 3", screens[3]);
        // The line count stands on its own line below Lines:.
        Assert.Contains("== MD 2 ==\nنقش إهداء لالمقه\nLines:\n3\n", screens[5]);
        Assert.Contains("  2. 𐩭𐩣𐩧𐩽𐩱𐩡𐩣𐩤𐩠𐩽𐩱𐩭𐩽𐩥𐩽𐩨𐩬 | ḫmr ʾlmqh ʾḫ w bn", screens[5]);
        Assert.Contains(" 3 / 3\n", screens[6]);
        Assert.Contains("MD 2/03", screens[6]);
        Assert.Contains("  4. بن: 𐩨𐩬 (noun masculine singular) = son", screens[6]);
        Assert.Contains("== MD 2 ==", screens[7]);
        // Each back goes up one level: from line to inscription, then to the list.
        Assert.Contains("== Inscriptions ==", screens[8]);
        Assert.Contains("== MD 2 ==", screens[9]);
    }

    [Fact]
    public void AnalyzerWritesArabicAndLatinInMusnad()
    {
        // Converting an empty input leaves the screen as it was; Arabic is written in Musnad with
        // ى turned into ي and أ into ء, and the words found are listed.
        var screens = Phone.Run(Phone.Started(), "go Convert", "tap Btn_Konvert", "type Edit_arabic بنى بيت ألمقه",
            "tap Btn_Konvert", "back", "type Edit_arabic ʾlmqh ḫmr x9", "tap Btn_Konvert", "ok");
        Assert.Equal(screens[1].Replace("> go Convert", "> tap Btn_Konvert"), screens[2]);
        Assert.Contains("𐩨𐩬𐩺 𐩨𐩺𐩩 𐩱𐩡𐩣𐩤𐩠\nبني بيت ءلمقه\n", screens[4]);
        Assert.Contains("  0. بني: 𐩨𐩬𐩺 (verb) = he built", screens[4]);
        Assert.Contains("  2. ءلمقه: 𐩱𐩡𐩣𐩤𐩠 (proper name masculine) = Almaqah", screens[4]);
        Assert.Contains("Edit_Output: [𐩨𐩬𐩺 𐩨𐩺𐩩 𐩱𐩡𐩣𐩤𐩠]\nبني بيت ءلمقه  . . .  bny byt ʾlmqh", screens[5]);
        // Characters outside the alphabet, here x and 9, are reported in a warning answered ok and
        // left out of the Musnad output.
        Assert.Contains("*** Warning\nThese characters are not in the Musnad alphabet:\n   ||x|9|", screens[7]);
        Assert.Contains("𐩱𐩡𐩣𐩤𐩠 𐩭𐩣𐩧 \n", screens[7]);
        Assert.Contains("  1. خمر: 𐩭𐩣𐩧 (verb) = he granted", screens[7]);
    }
}
