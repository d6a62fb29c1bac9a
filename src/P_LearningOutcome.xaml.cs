/*
 * Shows the user's quiz statistics. On each appearance it copies the shared quiz list from P_Quiz,
 * keeps only elements answered at least once, and binds that copy to the collection view. A picker
 * narrows the copy by the zuLetzt flag. Tapping an entry looks up the matching dictionary word and
 * shows it with its right and wrong counts. The delete button clears the stored statistics and
 * navigates to the quiz route.
 */
using banditoth.MAUI.Multilanguage;
using M_ArabicMusnad_Dictionary.Classes;
using Microsoft.Maui.Graphics.Text;
using System.Text.Json;

namespace M_ArabicMusnad_Dictionary;

public partial class P_LearningOutcome : ContentPage
{
    /// <summary>
    /// The picker handler filters this page-local copy, not P_Quiz._quizDaten.
    /// </summary>
    List<LernElement> quizDaten;  

    public P_LearningOutcome()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        FlowDirection = App.SetFlowDirection();

        Pkr_filter.ItemsSource = App.GetResxText("optionsElements").Split(';');
        quizDaten = P_Quiz._quizDaten?.Where(e => e.anzRichtig  + e.anzFalsch > 0).ToList() ?? new List<LernElement>();
        CView_ergebnisse.ItemsSource = null;
        CView_ergebnisse.ItemsSource = quizDaten;
        // The alert is not awaited, so the empty list stays bound while it is shown.
        if (P_Quiz._quizDaten is null)
            Shell.Current.DisplayAlert(App.GetResxText("warning"), "no data ???", "ok");
    }

    private void Pkr_filter_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Index 0 keeps elements whose zuLetzt is true and index 1 those where it is false; any
        // other index, including -1 with nothing selected, shows all.
        switch (Pkr_filter.SelectedIndex)
        {
            case 0:
                CView_ergebnisse.ItemsSource = quizDaten.Where(er => er.anzRichtig + er.anzFalsch > 0 && er.zuLetzt).ToList();
                break;
            case 1:
                CView_ergebnisse.ItemsSource = quizDaten.Where(er => er.anzRichtig + er.anzFalsch > 0 && !er.zuLetzt).ToList();
                break;
            default:
                CView_ergebnisse.ItemsSource = quizDaten.Where(er => er.anzRichtig + er.anzFalsch > 0).ToList();
                break;
        }
    }

    async private void Btn_deleteStatistics_Clicked(object sender, EventArgs e)
    {
        var txt = App.GetResxText("statistikLöschen");
        // A resource value containing "ToL", such as "RightToLeft", gives right-to-left; anything
        // else gives left-to-right.
        FlowDirection dir = App.GetResxText("flowDirection").Contains("ToL") ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
        bool answer = await Shell.Current.DisplayAlert(App.GetResxText("warning"), txt, App.GetResxText("ok"), App.GetResxText("no"), dir);
        if (answer)
        {
            quizDaten = new List<LernElement>();
            // Writing an empty JSON array under "gefragt" overwrites the saved statistics.
            Preferences.Default.Set("gefragt", JsonSerializer.Serialize(quizDaten));
            P_Quiz._quizDaten = null;
            await Shell.Current.GoToAsync($"///Quiz");
        }

    }

    async private void CView_ergebnisse_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // auf NULL prüfen
        if ((sender as CollectionView).SelectedItem is null)
            return;

        var itm = (sender as CollectionView).SelectedItem as LernElement;
        var s = new Bool2Text().Convert(itm.zuLetzt, null, null, null);

        // If no word has this wID, no alert appears and the selection stays set, so tapping the
        // same item again raises no new SelectionChanged.
        Word foundItem = App._dictionary.Where(w => itm.wID == w.id).FirstOrDefault();
        if (foundItem != null)
        {
            FlowDirection dir = App.GetResxText("flowDirection").Contains("ToL") ? FlowDirection.RightToLeft : FlowDirection.LeftToRight;
            var reading = foundItem.english;
            // The meaning defaults to English; the "ar" and "de" settings switch it to Arabic or
            // German.
            if (App._mySettings.sprache == "ar")
                reading = foundItem.arabic;
            else if (App._mySettings.sprache == "de")
                reading = foundItem.german;
            // Nachricht anzeigen
            await DisplayAlert(
              foundItem.musnad,
              $"{foundItem.wordLt} ({foundItem.grammer})  {foundItem.wordAr}\n\n" +
              $"{reading}\n\n" +
              $"{App.GetResxText("richtig")}: {itm.anzRichtig}\n" +
              $"{App.GetResxText("falsch")}: {itm.anzFalsch}\n" +
              $"{App.GetResxText("zuLetzt")}: {s}", App.GetResxText("ok"), dir);
            (sender as CollectionView).SelectedItem = null;
        }
    }
}
