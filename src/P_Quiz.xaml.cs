/*
 * Runs a multiple-choice quiz over the dictionary words whose isSelected flag is set, and keeps
 * each word's progress in the static _quizDaten list. When the page appears, it offers to pick
 * words if none are selected. On first use it loads the list from the "gefragt" preference. It
 * then syncs each entry's aktiv flag with the current selection and asks a question if any entry
 * is active. Each answer updates that entry's counts, then either asks again or opens the learning
 * outcome page.
 */
using banditoth.MAUI.Multilanguage;
using M_ArabicMusnad_Dictionary.Classes;
using System.Text.Json;
using System;
using System.Linq;

namespace M_ArabicMusnad_Dictionary;

public partial class P_Quiz : ContentPage
{
	/// <summary>
	/// Shared by all page instances and kept across appearances; it is read from preferences only
	/// while still null.
	/// </summary>
	public static List<LernElement> _quizDaten;

	private Frage frage;
	private LernElement aktLernelement;
	/// <summary>
	/// The question kind, drawn from 0 to 2 for each question; kind 1 gets the smaller font for the
	/// question text.
	/// </summary>
	public static int _fArt=0;
	private readonly Random rnd = new(Guid.NewGuid().GetHashCode());

	public P_Quiz()
	{
		InitializeComponent();
		lbl_frageteilAllg.IsVisible=false;
	}

	async void ContentPage_Appearing(object sender, System.EventArgs e)
	{
		FlowDirection = App.SetFlowDirection();
		// With no word selected, the action sheet may select 20 random words, and the sync below
		// then picks them up.
		if (App._dictionary.Count(w => w.isSelected == true)==0)
			await MyAction();

		if(_quizDaten==null)
			_quizDaten=GetQuizData(_quizDaten);

        foreach (Word item in App._dictionary)
		{
			LernElement le = _quizDaten.Where(l => l.wID == item.id).FirstOrDefault();
			if (item.isSelected)
			{
				// A newly selected word gets a fresh entry; an existing entry keeps its counts and
				// is only reactivated.
				if (le == null)
				{
					_quizDaten.Add(new LernElement
					{
						wID = item.id,
						cuneiform = item.musnad,
						name = item.wordLt,
						aktiv = true
					});
				}
				else
				{
					le.aktiv = true;
				}
			}
			else
			{
				// Deselected words keep their entry and history, marked inactive, so their counts
				// survive a later reselection.
				if (le != null)
				{
					le.aktiv = false;
				}
			}
		}
		if (_quizDaten.Any(l => l.aktiv))
		{
			GenerateQuestion();
		}

    }

	private List<LernElement> GetQuizData(List<LernElement> quizDaten)
	{
		if(Preferences.Default.ContainsKey("gefragt"))
		{
			string a = Preferences.Get("gefragt", "");
			quizDaten = JsonSerializer.Deserialize<List<LernElement>>(a);
			if (a == "" || quizDaten == null)
				quizDaten = [];
		}
		else
		{
			quizDaten=[];
		}

        return quizDaten;
	}

    private async Task<bool> MyAction()
    {
		string action = await Shell.Current.DisplayActionSheet(
			App.GetResxText("noData4Quiz"), 
			App.GetResxText("cancel"), null, 
			App.SetFlowDirection(), 
			App.GetResxText("noData_solveRandom"),
			App.GetResxText("noData_solveManual")
			);
        // Dispatches on the first character of the chosen button's text; a cancelled or empty
        // choice maps to a space and falls to default.
        switch (string.IsNullOrEmpty(action) ? ' ' : action[0])
		{
			case '*':
				List<int> chosenList = new ();
				int idx = 0;
                do
                {
					// Draws indexes until 20 distinct ones are selected; a repeated index is
					// simply drawn again.
					idx = rnd.Next(App._dictionary.Count);
					if (!chosenList.Contains(idx))
					{
						App._dictionary[idx].isSelected = true;
						chosenList.Add(idx);
					}
                } while (chosenList.Count < 20);
                break;
			case '+':
				await Shell.Current.GoToAsync("///Dictionary");
				break;
			default:
				break;
		}
		return true;
    }

    protected override void OnDisappearing()
    {
		// The whole list, active and inactive entries alike, is stored as JSON under the key
		// GetQuizData reads.
		Preferences.Default.Set("gefragt", JsonSerializer.Serialize(_quizDaten));
    }

    private void GenerateQuestion()
    {
		frage = new Frage();
		_fArt = rnd.Next(3);
		lbl_frageteilAllg.IsVisible = true;
		if (_fArt == 1)
		{
			lbl_frageObjekt.FontSize = 24;
		}
		else
		{
			lbl_frageObjekt.FontSize = 50;
		}
        // The returned entry is the one the answer handler later updates; the labels then read
        // frage's fObjekt and fAntworten.
        aktLernelement = frage.StelleFrage(_fArt, _quizDaten, App._dictionary);
		lbl_frageObjekt.Text = frage.fObjekt;
		CView_Antworten.ItemsSource = frage.fAntworten;
		CView_Antworten.IsEnabled=true;
    }

    private async void Btn_results_Clicked(object sender, System.EventArgs e)
	{
		if (_quizDaten==null || _quizDaten.Count == 0)
		{
			await DisplayAlert(App.GetResxText("hnweis"), App.GetResxText("no") + " " + App.GetResxText("ergebnisse"), App.GetResxText("ok"), App.SetFlowDirection());
		}
	}
    private async void Btn_Help_Clicked(object sender, EventArgs e)
    {
        // The toolbar item's ClassId carries the help page index and must parse as an integer.
        P_Help._idx = Convert.ToInt32((sender as ToolbarItem).ClassId);
        await Shell.Current.GoToAsync("///Help");
    }
    private async void CView_Antworten_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		if (CView_Antworten.SelectedItem == null)
            return;

        bool iWeiter;
		//richtige Antwort
        if ((CView_Antworten.SelectedItem as Antwort).aStatus)
		{
			aktLernelement.anzRichtig+=1;
			aktLernelement.zuLetzt =true;
            iWeiter = await DisplayAlert(
					App.GetResxText("hinweisRichtig"),
					string.Format(App.GetResxText("antRichtig"),
						frage.fObjekt,
						(CView_Antworten.SelectedItem as Antwort).aText),
					App.GetResxText("yes"),
					App.GetResxText("no"),
					App.SetFlowDirection()
					);
		}
		//falsche Antwort
		else
		{
            aktLernelement.anzFalsch+=1;
			aktLernelement.zuLetzt =false;
            // The correct answer is the one whose aStatus is set; its text goes into the alert.
            int gesuchteAntwort = frage.fAntworten.FindIndex(a => a.aStatus);
            iWeiter = await DisplayAlert(
					App.GetResxText("hinweisFalsch"),
					string.Format(App.GetResxText("antFalsch"),
						frage.fObjekt,
						frage.fAntworten[gesuchteAntwort].aText),
					App.GetResxText("yes"),
					App.GetResxText("no"),
					App.SetFlowDirection()
					);
        }
		// Yes asks a new question; No leaves for the learning outcome page.
		if (iWeiter==true)
			GenerateQuestion();
		else
			await Shell.Current.GoToAsync("///LearningOutcome");
    }
}
