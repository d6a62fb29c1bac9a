/*
 * Lets the user choose the display language and the start page. Each picker index maps into a
 * fixed array here, whose order must match the localized option lists. A language change switches
 * the translator's culture, reloads the type values, resets the shell's flow direction, refills
 * the pickers and shows a notice.
 */
using System.Globalization;
using banditoth.MAUI.Multilanguage.Interfaces;

namespace M_ArabicMusnad_Dictionary;

public partial class P_Settings : ContentPage
{
    // in the order of the resources languages and startPageOpts
    readonly string[] sprachen = { "ar", "en", "de" };
    readonly string[] startPages = { "Welcome", "Dictionary", "Sentences", "Inscriptions", "Quiz", "Convert" };

    public P_Settings()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        ShowOptions();
    }

    private void ShowOptions()
    {
        Pkr_Sprache.ItemsSource = App.GetResxText("languages").Split(';');
        Pkr_Sprache.SelectedIndex = Array.IndexOf(sprachen, App._mySettings.sprache);
        Pkr_StartPage.ItemsSource = App.GetResxText("startPageOpts").Split(';');
        Pkr_StartPage.SelectedIndex = Array.IndexOf(startPages, App._mySettings.startPage);
    }

    private async void Pkr_Sprache_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The equality check keeps the refill in ShowOptions, which selects the current language
        // again, from starting a second switch.
        if (Pkr_Sprache.SelectedIndex < 0 || sprachen[Pkr_Sprache.SelectedIndex] == App._mySettings.sprache)
            return;
        App._mySettings.sprache = sprachen[Pkr_Sprache.SelectedIndex];
        App.ServiceProvider.GetService<ITranslator>().SetCurrentCulture(new CultureInfo(App._mySettings.sprache));
        // Runs after the culture change so that the new language's text is read.
        App._typeValues = App.GetResxText("typeValues").Split('\r').ToList();
        Shell.Current.FlowDirection = App.SetFlowDirection();
        ShowOptions();
        await DisplayAlert(App.GetResxText("notice"), App.GetResxText("sprachwechsel"), App.GetResxText("ok"), App.SetFlowDirection());
    }

    private void Pkr_StartPage_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Pkr_StartPage.SelectedIndex >= 0)
            App._mySettings.startPage = startPages[Pkr_StartPage.SelectedIndex];
    }
}
