/*
 * Shows sentences loaded once from an embedded XML resource into the shared App._sentences, and
 * lets the user filter them by search text, toggle their sort order and open a detail page for
 * one. Filtering and sorting each replace the view's ItemsSource with a new list. Selection passes
 * that current list and the item's index to the detail page, so the details follow the shown
 * order.
 */
namespace M_ArabicMusnad_Dictionary;


public partial class P_Sentences : ContentPage
{
    #region Konstruktor
    /// <summary>
    /// Static, so the toggle outlives this page; the first click flips it to true and sorts by
    /// musnad length.
    /// </summary>
    public static bool _sortRef = false;
    public static string _filter = null;

    public P_Sentences()
    {
        InitializeComponent();
    }
    #endregion
    #region OnAppearing
    protected override async void OnAppearing()
    {
        base.OnAppearing();
        if (App._sentences == null)
            App._sentences = await MStrorage.GetEmbeddedXML<List<Sentence>>("Sentences.xml");
        // Set only when empty, so returning from the detail page keeps the current filter or sort.
        if (ColV_Sentences.ItemsSource == null)
            ColV_Sentences.ItemsSource = App._sentences;
    }
    #endregion
    #region TextChanged
    private void SBar_filter_TextChanged(object sender, TextChangedEventArgs e)
    {
        _filter = (sender as SearchBar).Text.ToLower();
        if (string.IsNullOrEmpty(_filter))
        {
            ColV_Sentences.ItemsSource = App._sentences;
        }
        else
        {
            // Diacritics are stripped from the query unless it holds that marked sequence.
            if (!_filter.Contains("سْ")) _filter = _filter.RemoveDiacritics();
            List<Sentence> filteredList = (from s in App._sentences
                where s.musnadLt.RemoveDiacritics().Contains(_filter, StringComparison.InvariantCultureIgnoreCase)
                      || s.musnadAr.Contains(_filter)
                      || s.musnadAr.RemoveDiacritics().Contains(_filter)
                      || s.musnad.Contains(_filter)
                      || s.arabic.RemoveDiacritics().Contains(_filter)
                select s).ToList();
            ColV_Sentences.ItemsSource = null;
            filteredList = filteredList.Distinct().ToList();
            ColV_Sentences.ItemsSource = filteredList;
        }
    }
    #endregion
    #region SelectionChanged
    private async void ColV_Sentences_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        var selectedItem = (sender as CollectionView).SelectedItem;
        if (selectedItem == null) return;
        List<Sentence> items = (sender as CollectionView).ItemsSource as List<Sentence>;
        // The index is into the shown list, not App._sentences.
        var id = items.IndexOf(selectedItem as Sentence);
        (sender as CollectionView).SelectedItem = null;
        await Navigation.PushAsync(new P_SentenceDetails(id, items));
    }
    #endregion
    #region Btn_Sort_Clicked
    private async void Btn_Sort_Clicked(object sender, EventArgs e)
    {
        _sortRef = !_sortRef;
        _filter = Ent_filter.Text = "";
        string msg = "";
        if (_sortRef)
        {
            ColV_Sentences.ItemsSource = App._sentences.OrderBy(x => x.musnad.Length).ToList();
            msg = App.GetResxText("sortLength");
        }
        else
        {
            ColV_Sentences.ItemsSource = App._sentences.OrderBy(x => x.reference).ToList();
            msg = App.GetResxText("sortReference");
        }
        ToolTipProperties.SetText(Btn_Sort, msg);
        await DisplayAlert("...", msg, App.GetResxText("ok"), App.SetFlowDirection());
    }
    #endregion
}
