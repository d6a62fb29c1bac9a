/*
 * Shows one help text at a time, picked from a topic list in localized resources; the chosen topic
 * is remembered between visits.
 */
namespace M_ArabicMusnad_Dictionary;

public partial class P_Help : ContentPage
{
    /// <summary>
    /// Static, so the topic survives leaving the page; it indexes both the picker and the resource
    /// key, e.g. 2 reads "helpItem2".
    /// </summary>
    public static int _idx;

    public P_Help()
    {
        InitializeComponent();
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        Pkr_Topics.ItemsSource = App.GetResxText("helpItems").Split(';');
        Pkr_Topics.SelectedIndex = _idx;
        Lbl_Help.Text = App.GetResxText($"helpItem{_idx}");
    }

    private void Pkr_Topics_SelectedIndexChanged(object sender, EventArgs e)
    {
        if (Pkr_Topics.SelectedIndex < 0)
            return;
        _idx = Pkr_Topics.SelectedIndex;
        Lbl_Help.Text = App.GetResxText($"helpItem{_idx}");
    }
}
