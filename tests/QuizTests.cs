/*
 * Check the quiz through phone sessions and its question builder directly. A session keeps one app
 * running across commands, so the app's static dictionary can be read between steps to find the
 * right answer. Questions are random, so tests answer repeats of the first word right until
 * another word is asked. The dialog answers given with each command must all be consumed, or the
 * session fails.
 */
using System.Text.RegularExpressions;
using M_ArabicMusnad_Dictionary;
using M_ArabicMusnad_Dictionary.Classes;

namespace Tests;

public class QuizTests
{
    /// <summary>The question's object and the row of its right and of a wrong answer, read off the quiz page.</summary>
    static (string question, int right, int wrong) Question(string screen)
    {
        // The asked object is the line after the prompt; it is either the Musnad or the Latin form
        // of a dictionary word.
        var question = Regex.Match(screen, "What does this mean\\?\n(.+)\n").Groups[1].Value;
        var word = App._dictionary.Single(w => w.musnad == question || w.wordLt == question);
        var rows = Regex.Matches(screen, "\n  \\d\\. (.+)").Select(m => m.Groups[1].Value).ToList();
        Assert.Equal(4, rows.Count);
        // The right row shows the other script of the asked form, or its English meaning; the
        // wrong row is 0, unless 0 is right, in which case it is 1.
        int right = rows.FindIndex(r => r == (question == word.musnad ? word.wordLt : word.musnad) || r == word.english);
        return (question, right, right == 0 ? 1 : 0);
    }

    [Fact]
    public void RandomWordsAreAskedAndTheCountsSurviveRestart()
    {
        var phone = Phone.Started();
        var quiz = new Phone.Session(phone);
        // With no word marked, the answer 1 marks 20 random words and starts the quiz.
        var screen = quiz.Do("go Quiz", "1");
        Assert.Contains("*** No words are marked for the quiz.\n    1) * take 20 random words  2) + choose words in the dictionary  3) Cancel", screen);
        Assert.Equal(20, App._dictionary.Count(w => w.isSelected));

        var (question, right, wrong) = Question(screen);
        // The answer 1 to the next-question dialog continues, so the quiz page is shown again.
        screen = quiz.Do($"pick CView_Antworten {right}", "1");
        var word = App._dictionary.Single(w => w.musnad == question || w.wordLt == question);
        Assert.Matches($"\\*\\*\\* Right\n{question} is .+\\. Well done!\nNext question\\?\n    1\\) Yes  2\\) No", screen);
        Assert.Contains("== Quiz ==", screen);

        var second = Question(screen);
        // Repeats of the first word are answered right until another word comes, so the results
        // hold two distinct words.
        while (second.question == question)
            second = Question(quiz.Do($"pick CView_Antworten {second.right}", "1"));
        // The answer 2 to the next-question dialog ends the quiz and opens the results.
        screen = quiz.Do($"pick CView_Antworten {second.wrong}", "2");
        Assert.Matches($"\\*\\*\\* Wrong\n{second.question} is .+\\.\nNext question\\?", screen);
        Assert.Contains("== Results ==", screen);
        quiz.Quit();

        // A new session resets the app's static state, so the counts shown below are read back
        // from the phone's stored data.
        var again = new Phone.Session(phone);
        again.Do("go Quiz");
        screen = again.Do("go LearningOutcome");
        Assert.Contains("CView_ergebnisse: 2 items", screen);
        // The right count is matched with \d because repeats of the first word may also have been
        // answered right; its wrong count stays 0.
        Assert.Matches($"{word.musnad} \\| \\d \\| 0 \\| right", screen);
        Assert.Contains(" | 0 | 1 | wrong", screen);
        again.Quit();
    }

    [Theory]
    [InlineData(0)]
    [InlineData(1)]
    [InlineData(2)]
    public void QuestionsHaveFourAnswersOneOfThemRight(int kind)
    {
        // StelleFrage reads the language from the settings; with de, the answers of kind 2 are
        // German meanings.
        App._mySettings = new AppSettings { sprache = "de" };
        var words = Enumerable.Range(1, 6).Select(i => new Word { id = i, wordLt = $"lt{i}", musnad = $"m{i}", german = $"de{i}", english = $"en{i}" }).ToList();
        // Only word 3 is active, so it must be the word asked.
        var learned = words.Select(w => new LernElement { wID = w.id, cuneiform = w.musnad, name = w.wordLt, aktiv = w.id == 3 }).ToList();
        var frage = new Frage();

        // Traced from the asserts: kind 0 asks m3 with right answer lt3, kind 1 asks lt3 with m3,
        // and kind 2 asks m3 with de3.
        var solution = frage.StelleFrage(kind, learned, words);

        Assert.Equal(3, solution.wID);
        Assert.Equal(kind == 1 ? "lt3" : "m3", frage.fObjekt);
        // Four distinct answers are drawn from the six words, all of the same kind as the right
        // one, and exactly one is flagged right.
        Assert.Equal(4, frage.fAntworten.Select(a => a.aText).Distinct().Count());
        Assert.Equal(new[] { "lt3", "m3", "de3" }[kind], Assert.Single(frage.fAntworten, a => a.aStatus).aText);
        Assert.All(frage.fAntworten, a => Assert.StartsWith(new[] { "lt", "m", "de" }[kind], a.aText));
    }

    [Fact]
    public void ResultsFilterTellAndDeleteAfterAsking()
    {
        var quiz = new Phone.Session(Phone.Started());
        var screen = quiz.Do("go Quiz", "1");
        var first = Question(screen);
        screen = quiz.Do($"pick CView_Antworten {first.right}", "1");
        var second = Question(screen);
        while (second.question == first.question)
            second = Question(quiz.Do($"pick CView_Antworten {second.right}", "1"));
        quiz.Do($"pick CView_Antworten {second.wrong}", "2");

        // Of the two results, filter 0 and filter 1 each leave one, filter 1 the wrong one, and
        // filter 2 both.
        Assert.Contains("CView_ergebnisse: 1 items", quiz.Do("pick Pkr_filter 0"));
        Assert.Contains(" | 0 | 1 | wrong", quiz.Do("pick Pkr_filter 1"));
        Assert.DoesNotContain("| right", quiz.Screen);
        Assert.Contains("CView_ergebnisse: 2 items", quiz.Do("pick Pkr_filter 2"));

        var word = App._dictionary.Single(w => w.musnad == second.question || w.wordLt == second.question);
        // The row of the wrongly answered word is looked up on screen, since the test does not fix
        // the order of results.
        var row = Regex.Match(quiz.Screen, $"  (\\d)\\. {word.musnad} ").Groups[1].Value;
        screen = quiz.Do($"pick CView_ergebnisse {row}", "ok");
        Assert.Contains($"*** {word.musnad}\n{word.wordLt} ({word.grammer})  {word.wordAr}\n\n{word.english}\n\nright: 0\nwrong: 1\nlast: wrong", screen);

        // The answer 2 keeps the results; the answer 1 deletes them and returns to a quiz page
        // with a new question.
        screen = quiz.Do("tap Delete results", "2");
        Assert.Contains("Delete all results?\n    1) OK  2) No", screen);
        Assert.Contains("CView_ergebnisse: 2 items", screen);
        screen = quiz.Do("tap Delete results", "1");
        Assert.Contains("== Quiz ==", screen);
        Assert.Contains("CView_Antworten: 4 items", screen);
        Assert.Contains("CView_ergebnisse: 0 items", quiz.Do("go LearningOutcome"));
    }

    [Fact]
    public void WithoutMarkedWordsTheQuizOffersTheDictionaryOrNothing()
    {
        var quiz = new Phone.Session(Phone.Started());
        var screen = quiz.Do("go Quiz", "2");
        // The dialog appears once, and the answer 2 opens the dictionary instead of the quiz.
        Assert.Single(Regex.Matches(screen, "No words are marked"));
        Assert.Contains("== Dictionary ==", screen);

        screen = quiz.Do("go Quiz", "1");
        // One right answer, then 2, ends this quiz with a result; selection choice 3 in the
        // dictionary then clears every mark.
        quiz.Do($"pick CView_Antworten {Question(screen).right}", "2");
        quiz.Do("go Dictionary");
        quiz.Do("tap icon_search.png");
        quiz.Do("pick Pkr_Filter 3");
        // the earlier results hold only words no longer marked: no question is asked of them
        screen = quiz.Do("go Quiz", "3");
        // The answer 3 cancels the dialog, and the quiz page stays open.
        Assert.Contains("== Quiz ==", screen);
    }
}
