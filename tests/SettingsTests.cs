/*
 * Check that a language change relabels the shell and the pages and sets the flow direction, and
 * that the language and start page are stored for the next start.
 */
namespace Tests;

public class SettingsTests
{
    [Fact]
    public void LanguageChangeRelabelsShellAndPages()
    {
        // Language 2 is German and language 0 Arabic; each change is confirmed by a dialog
        // answered ok, and Arabic pages are marked [RTL].
        var screens = Phone.Run(Phone.Started(), "go Settings", "pick Pkr_Sprache 2", "ok", "go Dictionary",
            "go Settings", "pick Pkr_Sprache 0", "ok", "go About");
        Assert.Contains("Die Sprache ist geändert.", screens[2]);
        Assert.Contains("== Einstellungen ==", screens[2]);
        Assert.Contains("== Wörterbuch ==", screens[3]);
        Assert.DoesNotContain("[RTL]", screens[3]);
        Assert.Contains("تم تغيير اللغة.", screens[5]);
        Assert.Contains("== الإعدادات ==  [RTL]", screens[5]);
        Assert.Contains("== حول ==  [RTL]", screens[6]);
        Assert.Contains("قاموس صغير لخط المسند", screens[6]);
        Assert.Equal(FlowDirection.RightToLeft, Shell.Current.FlowDirection);
        Assert.Equal(new[] { "مرحبا", "القاموس", "الجمل", "النقوش", "الاختبار", "المحلل", "عن التطبيق", "مساعدة" },
            Shell.Current.Items.Select(i => i.Title));
    }

    [Fact]
    public void LanguageAndStartPageSurviveRestart()
    {
        var phone = Phone.Started();
        Phone.Run(phone, "go Settings", "pick Pkr_Sprache 2", "ok", "pick Pkr_StartPage 2");
        // Running with no lines only starts the app, which opens on start page 2 with German
        // titles.
        var screens = Phone.Run(phone);
        Assert.Contains("== Sätze ==", screens[0]);
    }
}
