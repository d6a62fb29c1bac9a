/*
 * Check GetMusnadWords on a three-word dictionary: words found directly or through the prefix,
 * ending and relative rules, an unknown word skipped, and empty input giving nothing.
 */
using M_ArabicMusnad_Dictionary;

namespace Tests;

public class RuleTests
{
    [Fact]
    public void SentenceWordsAreFoundDirectlyOrThroughPrefixEndingAndRelativeRules()
    {
        App._mySettings = new AppSettings { sprache = "de" };
        Word W(string lt, string de) => new() { wordLt = lt, wordAr = "ar-" + lt, musnad = "m-" + lt, grammer = "Sb", gender = "Ms", german = de };
        App._dictionary = new List<Word> { W("mlk", "König"), W("ḏ-ḥrwn", "der von Harwan"), W("k-ʾlm", "wie") };

        // ymlk, ḥrwn and ʾlm each reach an entry that differs from them, qqq reaches none; each
        // hit reads Arabic: Musnad (grammar gender) = meaning in the set language.
        var found = App.GetMusnadWords("ymlk ḥrwn ʾlm qqq.");

        Assert.Equal(new[]
        {
            "ar-mlk: m-mlk (Sb Ms) = König",
            "ar-ḏ-ḥrwn: m-ḏ-ḥrwn (Sb Ms) = der von Harwan",
            "ar-k-ʾlm: m-k-ʾlm (Sb Ms) = wie",
        }, found);
        Assert.Empty(App.GetMusnadWords(""));
    }
}
