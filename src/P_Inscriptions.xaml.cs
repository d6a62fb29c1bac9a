/*
 * Keeps the sentences whose reference matches the pattern as inscriptions, lists them filtered by
 * the entry text, and opens a details page for a tapped one.
 */
using System.Text.RegularExpressions;

namespace M_ArabicMusnad_Dictionary;

public partial class P_Inscriptions
{
	public static int _curItem;
	private readonly List<Inscription> _inscriptions;


	public P_Inscriptions()
	{
		InitializeComponent();

		// Matches "/001" after a word character, or "/01" at a word end; e.g. "12/001" matches and
		// its number becomes "12", the text before the first "/0".
		var gesucht = @"\b/001|/01\b" ;
		_inscriptions = App._sentences
			.Where(s => s.reference != null && 
			            Regex.IsMatch(s.reference, gesucht , RegexOptions.IgnoreCase  ))
			.Select(s => new Inscription { number = s.reference.Substring(0, s.reference.IndexOf("/0")), hints = s.tagAr })
			.ToList();
	}

	protected override void OnAppearing()
	{
		base.OnAppearing();

		Ent_filter.Text = string.Empty;
	}



	private void SBar_filter_TextChanged(object sender, TextChangedEventArgs e)
	{
		if (string.IsNullOrEmpty(Ent_filter.Text))
		{
			ColV_Inscriptions.ItemsSource = _inscriptions;
			return;
		}
		// Diacritics are removed from both sides and case is ignored; an inscription is kept if
		// either its number or its hints contain the filter text.
		var b = _inscriptions.Where(i =>
				i.number.RemoveDiacritics().Contains(Ent_filter.Text.RemoveDiacritics(), StringComparison.InvariantCultureIgnoreCase)
				|| i.hints.RemoveDiacritics().Contains(Ent_filter.Text.RemoveDiacritics(), StringComparison.InvariantCultureIgnoreCase))
			.ToList();
		ColV_Inscriptions.ItemsSource = b;
	}


	private async void ColV_Inscriptions_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		var selectedItem = (sender as CollectionView)?.SelectedItem as Inscription;
		if (selectedItem == null)
		{
			return;
		}
		(sender as CollectionView).SelectedItem = null;

		await Navigation.PushAsync(new P_InscriptionDetails(selectedItem));
	}
}
