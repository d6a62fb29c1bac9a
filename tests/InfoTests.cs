/*
 * Check the about and references texts, and that help opens on the topic of the page it is called
 * from and follows the interface language.
 */
namespace Tests;

public class InfoTests
{
    [Fact]
    public void AboutAndReferencesShowTheirTexts()
    {
        var screens = Phone.Run(Phone.Started(), "go About", "go References");
        Assert.Contains("small dictionary of the Musnad script", screens[1]);
        Assert.Contains("© 2024 Musnad Dictionary", screens[1]);
        Assert.Contains("Sabaic Dictionary (1982)", screens[2]);
    }

    [Fact]
    public void HelpOpensOnTheTopicOfItsPageAndSwitchesTopics()
    {
        // The answer 1 to the quiz's no-marked-words dialog starts the quiz, so help opens on
        // topic 1; after the switch to German, topic 4 keeps its index but shows German text.
        var screens = Phone.Run(Phone.Started(), "go Dictionary", "tap help", "go Quiz", "1", "tap help", "pick Pkr_Topics 4",
            "go Settings", "pick Pkr_Sprache 2", "ok", "go Help");
        Assert.Contains("(selected: 0)", screens[2]);
        Assert.Contains("Dictionary: search a word", screens[2]);
        Assert.Contains("(selected: 1)", screens[4]);
        Assert.Contains("Quiz: answer questions", screens[4]);
        Assert.Contains("Analyzer: type Arabic letters", screens[5]);
        Assert.Contains("(selected: 4)\nAnalyse: gib arabische Buchstaben", screens[8]);
    }
}
