/*
 * Shows one inscription and lists its lines, which are the sentences whose reference starts with
 * its number and a slash; tapping a line opens it among its sibling lines.
 */
namespace M_ArabicMusnad_Dictionary;

public partial class P_InscriptionDetails : ContentPage
{
    private readonly List<Sentence> _lines;

    public P_InscriptionDetails(Inscription inscription)
    {
        InitializeComponent();
        BindingContext = inscription;
        // The slash stops inscription 12 from also taking references such as "123/4".
        _lines = App._sentences.Where(s => s.reference != null && s.reference.StartsWith(inscription.number + "/")).ToList();
        ColV_Lines.ItemsSource = _lines;
    }

    private async void ColV_Lines_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        if (ColV_Lines.SelectedItem is not Sentence line)
            return;
        ColV_Lines.SelectedItem = null;
        await Navigation.PushAsync(new P_SentenceDetails(_lines.IndexOf(line), _lines));
    }
}
