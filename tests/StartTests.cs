namespace Tests;

public class StartTests
{
    [Fact]
    public void FirstStartShowsWelcomeOnceWithDataLoaded()
    {
        var phone = Phone.New();
        var first = Phone.Run(phone, "ok", "go Dictionary", "go Sentences");
        Assert.Contains("Choose your language in the settings", first[0]);
        Assert.Contains("== Welcome ==", first[0]);
        Assert.Contains("ColV_Dictionary: 35 items", first[1]);
        Assert.Contains("ColV_Sentences: 11 items", first[2]);

        var second = Phone.Run(phone);
        Assert.DoesNotContain("Choose your language", second[0]);
        Assert.Contains("== Welcome ==", second[0]);
    }

    [Fact]
    public void EveryRouteOpensWithItsTranslatedTitle()
    {
        var routes = new[] { "Welcome", "Dictionary", "Sentences", "Inscriptions", "Quiz", "LearningOutcome", "Convert", "Settings", "References", "About", "Help" };
        var titles = new[] { "Willkommen", "Wörterbuch", "Sätze", "Inschriften", "Quiz", "Ergebnisse", "Analyse", "Einstellungen", "Quellen", "Über", "Hilfe" };
        // the quiz offers its action sheet and the results their warning: both are answered with cancel
        var screens = Phone.Run(Phone.Started(), new[] { "go Settings", "pick Pkr_Sprache 2", "ok" }
            .Concat(routes.SelectMany(r => r is "Quiz" or "LearningOutcome" ? new[] { $"go {r}", "3" } : new[] { $"go {r}" })).ToArray());
        for (int i = 0; i < routes.Length; i++)
            Assert.Contains($"== {titles[i]} ==", screens.Last(s => s.StartsWith($"> go {routes[i]}\n")));
    }
}
