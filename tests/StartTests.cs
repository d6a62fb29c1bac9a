/*
 * Check that the first start shows the welcome dialog once, with dictionary and sentences already
 * loaded, and that a later start on the same phone skips the dialog but still opens on Welcome.
 */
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
        // The answer ok gets no screen of its own, so screens 1 and 2 are the two pages.
        Assert.Contains("ColV_Dictionary: 35 items", first[1]);
        Assert.Contains("ColV_Sentences: 11 items", first[2]);

        var second = Phone.Run(phone);
        Assert.DoesNotContain("Choose your language", second[0]);
        Assert.Contains("== Welcome ==", second[0]);
    }
}
