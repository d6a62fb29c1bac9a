/*
 * Shows the words of App._dictionary in a collection view and narrows that list through a search
 * bar or one of two pickers. Each filter path clears the others, so only one filter shapes the
 * list at a time. The search ranks prefix matches on the Arabic form first, then other prefix
 * matches, then substring matches, with duplicates dropped. A side menu column is switched between
 * 0 and 390 wide on appearing, on resize and by button, and swipes step the selection through
 * whatever list is showing.
 */
using System.Collections.Generic;

namespace M_ArabicMusnad_Dictionary;

public partial class P_Dictionary : ContentPage
{
    /// <summary>
    /// Last measured page grid width; a list selection hides the menu only when this is below 480.
    /// </summary>
    double width;
    string _filter;
    /// <summary>
    /// While true, the next size change leaves the menu as it is; it is cleared after every size
    /// change.
    /// </summary>
    bool ignorSizeChange;
    public P_Dictionary()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Filter options come from a resource string split on ';' and type options from one split
        // on line breaks; both are reloaded each time the page appears.
        Pkr_Filter.ItemsSource = App.GetResxText("filterSelections").Split(";");
        Pkr_FilterType.ItemsSource = new List<string>(App.GetResxText("typeValues").Split('\n'));

        // ManageMenue toggles, so it is only called while the column is collapsed, which opens the
        // menu; calling it while open would close it.
        if (col01.Width.Value == 0 )
        {
            ManageMenue();
        }
        ColV_Dictionary.ItemsSource = App._dictionary;
    }
    private void Btn_ShowStLy_Clicked(object sender, EventArgs e)
    {
        StLy_filterChoices.IsVisible = !StLy_filterChoices.IsVisible;
    }

    private void SBar_filter_TextChanged(object sender, TextChangedEventArgs e)
    {
        // Resetting a picker raises its SelectedIndexChanged handler, but that handler returns
        // early on a null SelectedItem, so the search text survives.
        if (Pkr_Filter.SelectedIndex != -1)
        {
            Pkr_Filter.SelectedIndex = -1;
        }
        if (Pkr_FilterType.SelectedIndex != -1)
        {
            Pkr_FilterType.SelectedIndex = -1;
        }
        _filter = (sender as SearchBar).Text;
        if (string.IsNullOrEmpty(_filter))
        {
            ColV_Dictionary.ItemsSource = App._dictionary;
            return;
        }
        // Diacritics are stripped from the query unless it contains this marked sequence, in which
        // case it keeps its marks and matches only text written with them.
        if (!_filter.Contains("سْ"))
        {
            _filter = XMethoden.RemoveDiacritics(_filter);
        }

        // Prefix matches on wordAr, with or without diacritics, sorted by wordAr; they lead the
        // results.
        List<Word> words0 = App._dictionary.Where(w => w.wordAr.StartsWith(_filter, StringComparison.InvariantCultureIgnoreCase)
                                                    || XMethoden.RemoveDiacritics(w.wordAr).StartsWith(_filter, StringComparison.InvariantCultureIgnoreCase))
                                                    .OrderBy(w => w.wordAr).ToList();
        List<Word> words1 = App._dictionary.Where(w => w.musnad.StartsWith(_filter, StringComparison.InvariantCultureIgnoreCase)
                                                    || XMethoden.RemoveDiacritics(w.wordLt).StartsWith(_filter, StringComparison.InvariantCultureIgnoreCase) 
                                                    || w.arabic.StartsWith(_filter, StringComparison.InvariantCultureIgnoreCase)
                                                    ).ToList();
        List<Word> words2 = App._dictionary.Where(w => XMethoden.RemoveDiacritics(w.wordLt).Contains(_filter, StringComparison.InvariantCultureIgnoreCase)
                                                    || w.musnad.Contains(_filter, StringComparison.InvariantCultureIgnoreCase)
                                                    || w.wordAr.Contains(_filter, StringComparison.InvariantCultureIgnoreCase)
                                                    || XMethoden.RemoveDiacritics(w.wordAr).Contains(_filter, StringComparison.InvariantCultureIgnoreCase)
                                                    || XMethoden.RemoveDiacritics(GetLocalized(w)).Contains(_filter, StringComparison.InvariantCultureIgnoreCase)
                                                    || w.arabic.Contains(_filter, StringComparison.InvariantCultureIgnoreCase)
                                                   ).ToList();
        // Distinct keeps the first occurrence, so a word found in words0 and again in words2 is
        // listed once, at its words0 position.
        words0.AddRange(words1);
        words0.AddRange(words2);
        List<Word> words = new List<Word>(words0.Distinct());
        ColV_Dictionary.ItemsSource = words;
    }
    /// <summary>
    /// Picks the translation for the language setting: "ar" gives arabic, "de" gives german, any
    /// other value gives english.
    /// </summary>
    private string GetLocalized(Word w)
    {
        if (App._mySettings.sprache == "ar")
        {
            return w.arabic;
        }
        else if (App._mySettings.sprache == "de")
        {
            return w.german;
        }
        return w.english;
    }

    private void Pkr_FilterType_SelectedIndexChanged(object sender, EventArgs e)
    {
        if ((sender as Picker).SelectedItem == null)
        {
            return;
        }
        SBar_filter.Text = "";
        _filter = ""; // re-init current selection
        // The first three characters of the chosen type are matched with Contains against each
        // word's type; words with no type are skipped. The "[👑" and "[Nu" types are sorted by
        // order, others keep dictionary order.
        string type = (sender as Picker).SelectedItem.ToString()[..3];
        List<Word> words = App._dictionary.Where(h => !string.IsNullOrEmpty(h.type)
                                                        && h.type.Contains(type)).ToList();
        ColV_Dictionary.ItemsSource = type.StartsWith("[👑") || type.StartsWith("[Nu")  ? words.OrderBy(h => h.order).ToList() : words; 
        
        if (Pkr_Filter.SelectedIndex != -1)
        {
            Pkr_Filter.SelectedIndex = -1;
        }
    }

    private void Pkr_Filter_SelectedIndexChanged(object sender, EventArgs e)
    {
        if ((sender as Picker).SelectedItem == null)
        {
            return;
        }
        SBar_filter.Text = "";
        _filter = ""; // re-init current selection
        int index = (sender as Picker).SelectedIndex;
        // 0 and any unlisted index show all words, 1 only selected words, 2 only unselected ones,
        // and 3 clears isSelected on every word before showing all. 5 shows words whose musnad
        // contains the given character.
        switch (index)
        {
            case 0: ColV_Dictionary.ItemsSource = App._dictionary; break;
            case 1: ColV_Dictionary.ItemsSource = App._dictionary.Where(h => h.isSelected).ToList(); break;
            case 2: ColV_Dictionary.ItemsSource = App._dictionary.Where(h => !h.isSelected).ToList(); break;
            case 3: foreach (Word h in App._dictionary)
                {
                    h.isSelected = false;
                } ColV_Dictionary.ItemsSource = App._dictionary; break;
            case 5: ColV_Dictionary.ItemsSource = App._dictionary.Where(h => h.musnad.Contains("𐩯")).ToList(); break;
            default: ColV_Dictionary.ItemsSource = App._dictionary; break;
        }

        if (Pkr_FilterType.SelectedIndex != -1)
        {
            Pkr_FilterType.SelectedIndex = -1;
        }
    }

    private async void Btn_Help_Clicked(object sender, EventArgs e)
    {
        // The help page reads this index, taken from the toolbar item's ClassId, to choose its
        // content.
        P_Help._idx = Convert.ToInt32((sender as ToolbarItem).ClassId);
        await Shell.Current.GoToAsync("///Help");
    }

    private void Grd_Page_SizeChanged(object sender, EventArgs e)
    {
        width = (sender as Grid).Width;
        if (!ignorSizeChange)
        {
            ManageMenue();
        }
        ignorSizeChange = false;
    }

    private void ManageMenue()
    {
        if (col01.Width.Value == 0)
        {
            col01.Width = new GridLength(390);
            Grd_Menue.IsVisible = true;
        }
        else
        {
            col01.Width = new GridLength(0);
            Grd_Menue.IsVisible = false;
        }
    }

    private void Deteils_Swiped(object sender, SwipedEventArgs e)
    {
        switch (e.Direction)
        {
            case SwipeDirection.Right:
                Blätter(1);
                break;
            case SwipeDirection.Left:
                Blätter(-1);
                break;
        }
    }

    private void ColV_Dictionary_SelectionChanged(object sender, SelectionChangedEventArgs e)
    {
        // On narrow layouts the menu is closed so the chosen entry is visible.
        if (width < 480)
        {                 // hide menu
            col01.Width = new GridLength(0); Grd_Menue.IsVisible = false;
        }
    }

    private void Btn_Dictionary_Clicked(object sender, EventArgs e)
    {
        ManageMenue();
    }

    /// <summary>
    /// Moves the selection by inc within the list now shown: a right swipe gives +1 and a left
    /// swipe -1. Example: selection at index 0 with -1 gives -1, so nothing changes.
    /// </summary>
    private void Blätter (int inc)
    {
        if (ColV_Dictionary.SelectedItem == null) { return; }
        List<Word> words = (ColV_Dictionary.ItemsSource as List<Word>);
        int idx = words.IndexOf(ColV_Dictionary.SelectedItem as Word) + inc;
        if (idx < 0 || idx >= words.Count)
        {
            return;
        }
        ColV_Dictionary.SelectedItem = words[idx];
    }
}
