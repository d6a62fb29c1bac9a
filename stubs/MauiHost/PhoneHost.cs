// Stand-in for the phone: boots the app as the platform does, shows the visible page as text and
// carries out a user's commands on it (see README). It renders nothing natively.
using System.Collections;
using System.Reflection;
using Microsoft.Maui.Controls.Internals;
using M_ArabicMusnad_Dictionary;

namespace MauiHost;

public sealed class PhoneHost(TextReader input, TextWriter output)
{
    public const string AppDataVariable = "MUSNAD_APPDATA";

    MauiContext context;
    Window window;
    readonly Queue<Action> dialogs = new();

    Shell Shell => (Shell)window.Page;

    /// <summary>The page the user sees: the top of the current section's stack.</summary>
    public Page CurrentPage
    {
        get
        {
            var content = Shell.CurrentItem?.CurrentItem?.CurrentItem;
            var page = content == null ? null : ((IShellContentController)content).GetOrCreateContent();
            return Shell.CurrentItem?.CurrentItem?.Navigation.NavigationStack.LastOrDefault() ?? page;
        }
    }

    public void Start()
    {
        var appData = Environment.GetEnvironmentVariable(AppDataVariable)
            ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "M_ArabicMusnad_Dictionary");
        Platform.Install(appData);
        var mauiApp = MauiProgram.CreateMauiApp();
        context = new MauiContext(new HostServices(mauiApp.Services, this));
        var application = mauiApp.Services.GetRequiredService<IApplication>();
        window = (Window)application.CreateWindow(new ActivationState(context));
        new HostWindowHandler(context).Attach(window);
        new HostViewHandler(context).Attach(Shell);
        Present();
        ((IWindow)window).Created();
        ((IWindow)window).Activated();
        AnswerDialogs();
        Show();
    }

    /// <summary>Sleeps the app as a phone does when it is left.</summary>
    public void Stop()
    {
        ((IWindow)window).Deactivated();
        ((IWindow)window).Stopped();
    }

    /// <summary>Starts the app, carries out each line of the input, and stops it at quit or at the end.</summary>
    public void Run()
    {
        Start();
        string line;
        while ((line = input.ReadLine()) != null && Execute(line))
        {
        }
        Stop();
    }

    /// <summary>Carries out one command and shows the page; false at quit.</summary>
    public bool Execute(string line)
    {
        var words = line.Trim().Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
        if (words.Length == 0)
            return true;
        output.WriteLine($"> {line.Trim()}");
        try
        {
            switch (words[0])
            {
                case "quit": return false;
                case "show": break;
                case "go": Check(Shell.GoToAsync("///" + Arg(words, 1))); break;
                case "back": Back(); break;
                case "type": ((InputView)Find(Arg(words, 1))).Text = words.Length > 2 ? words[2] : ""; break;
                case "tap": Tap(string.Join(" ", words.Skip(1))); break;
                case "pick": Pick(Find(Arg(words, 1)), int.Parse(Arg(words, 2))); break;
                case "toggle": Toggle((CollectionView)Find(Arg(words, 1)), int.Parse(Arg(words, 2))); break;
                case "swipe": Swipe(Arg(words, 1) == "left" ? SwipeDirection.Left : SwipeDirection.Right); break;
                default: output.WriteLine("commands: go ROUTE, back, type NAME TEXT, tap NAME, pick NAME N, toggle NAME N, swipe left|right, show, quit"); return true;
            }
        }
        catch (Exception e) when (e is InvalidOperationException or FormatException or ArgumentException or InvalidCastException)
        {
            output.WriteLine($"! {e.Message}");
        }
        AnswerDialogs();
        Show();
        return true;
    }

    static string Arg(string[] words, int i) => words.Length > i ? words[i] : throw new ArgumentException($"'{words[0]}' needs more words");

    void Check(Task task)
    {
        if (task.IsFaulted)
            throw new InvalidOperationException(task.Exception.InnerException.Message);
    }

    void Back()
    {
        if (CurrentPage.Navigation.NavigationStack.Count > 1)
            Check(CurrentPage.Navigation.PopAsync());
        else
            output.WriteLine("! nothing to go back to");
    }

    /// <summary>A page's controls by their field names: the x:Name of a XAML page, the fields of a page built in code.</summary>
    static Dictionary<Element, string> Names(Page page) => page.GetType()
        .GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
        .Select(f => (element: f.GetValue(page) as Element, f.Name))
        .Where(n => n.element != null)
        .ToDictionary(n => n.element, n => n.Name);

    Element Find(string name)
    {
        var page = CurrentPage;
        return Names(page).FirstOrDefault(n => n.Value == name).Key
            ?? Descendants(page).FirstOrDefault(e => ButtonName(e) == name)
            ?? throw new InvalidOperationException($"no element named {name} on this page");
    }

    static IEnumerable<Element> Descendants(Element element)
    {
        foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>())
        {
            yield return child;
            foreach (var d in Descendants(child))
                yield return d;
        }
    }

    void Tap(string name)
    {
        var item = CurrentPage.ToolbarItems.FirstOrDefault(t => t.Text == name);
        if (item != null)
            ((IMenuItemController)item).Activate();
        else if (Find(name) is IButton button)
            button.Clicked();
        else
            throw new InvalidOperationException($"{name} is no button");
    }

    static IList Items(CollectionView view) => view.ItemsSource as IList ?? view.ItemsSource?.Cast<object>().ToList() ?? new List<object>();

    static void Pick(Element element, int n)
    {
        if (element is Picker picker)
            picker.SelectedIndex = n;
        else if (element is CollectionView view)
            view.SelectedItem = Items(view)[n];
        else
            throw new InvalidOperationException("pick takes a picker or a list");
    }

    void Toggle(CollectionView view, int row)
    {
        var toggle = Descendants(ItemView(view, Items(view)[row])).OfType<Switch>().FirstOrDefault()
            ?? throw new InvalidOperationException("toggle takes a list with switches");
        toggle.IsToggled = !toggle.IsToggled;
    }

    void Swipe(SwipeDirection direction)
    {
        var page = CurrentPage;
        foreach (var view in Descendants(page).Where(Visible).OfType<View>())
        {
            var swipe = view.GestureRecognizers.OfType<SwipeGestureRecognizer>().FirstOrDefault(g => g.Direction.HasFlag(direction));
            if (swipe != null)
            {
                swipe.SendSwiped(view, direction);
                return;
            }
        }
        throw new InvalidOperationException("nothing to swipe on this page");
    }

    /// <summary>The view of one list item, made through the list's ItemTemplate with the item as BindingContext.</summary>
    static View ItemView(CollectionView view, object item)
    {
        var content = (View)view.ItemTemplate.CreateContent();
        content.BindingContext = item;
        return content;
    }

    /// <summary>Gives the shown page its handler, as the platform does when it puts a page on screen.</summary>
    void Present()
    {
        var page = CurrentPage;
        if (page != null && page.Handler == null)
            new HostViewHandler(context).Attach(page);
    }

    static bool Visible(Element e) => e is not VisualElement v || v.IsVisible;

    public void Show()
    {
        var page = CurrentPage;
        var rtl = ((IVisualElementController)page).EffectiveFlowDirection.HasFlag(EffectiveFlowDirection.RightToLeft) ? "  [RTL]" : "";
        output.WriteLine($"== {page.Title} =={rtl}");
        if (page.ToolbarItems.Count > 0)
            output.WriteLine("toolbar: " + string.Join("  ", page.ToolbarItems.Select(t => $"[{t.Text}]")));
        foreach (var line in Render(page, Names(page)))
            output.WriteLine(line);
        output.WriteLine();
    }

    /// <summary>The visible views as text; names holds the page's control names (none within a list's item).</summary>
    static IEnumerable<string> Render(Element element, Dictionary<Element, string> names)
    {
        foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>().Where(Visible))
        {
            var name = names.TryGetValue(child, out var field) ? field + ": " : "";
            switch (child)
            {
                case Label label:
                    var text = label.FormattedText != null ? string.Concat(label.FormattedText.Spans.Select(s => s.Text)) : label.Text;
                    if (!string.IsNullOrWhiteSpace(text))
                        yield return text;
                    continue;
                case InputView entry:
                    yield return $"{name}[{entry.Text}]";
                    continue;
                case Picker picker:
                    var items = picker.Items.Select((item, i) => $"{i}) {item.Trim()}");
                    yield return $"{name}{picker.Title}: {string.Join("  ", items)}  (selected: {picker.SelectedIndex})";
                    continue;
                case Switch toggle:
                    yield return $"{name}switch {(toggle.IsToggled ? "on" : "off")}";
                    continue;
                case ImageButton:
                    yield return $"[{field ?? ButtonName(child)}]";
                    continue;
                case CollectionView list:
                    var rows = Items(list);
                    yield return $"{name}{rows.Count} items";
                    for (int i = 0; i < rows.Count; i++)
                    {
                        var row = ItemView(list, rows[i]);
                        yield return $"  {i}. " + string.Join(" | ", Render(row, []).Prepend((row as Label)?.Text).Where(s => s != null));
                    }
                    continue;
            }
            foreach (var line in Render(child, names))
                yield return line;
        }
    }

    /// <summary>An unnamed button goes by its image file.</summary>
    static string ButtonName(Element e) => ((e as ImageButton)?.Source as FileImageSource)?.File;

    /// <summary>Opens a dialog. As on a phone, the user answers it once the command that opened it,
    /// with its navigation, has ended: AnswerDialogs shows it then and reads the answer from the next line.</summary>
    Task<T> Dialog<T>(string title, string message, IEnumerable<string> choices, Func<string, T> result)
    {
        var answered = new TaskCompletionSource<T>();
        dialogs.Enqueue(() =>
        {
            output.WriteLine($"*** {title}");
            if (message != null)
                output.WriteLine(message);
            var buttons = choices.Where(b => b != null).ToList();
            output.WriteLine("    " + string.Join("  ", buttons.Select((b, i) => $"{i + 1}) {b}")));
            var answer = input.ReadLine()?.Trim();
            output.WriteLine($">> {answer}");
            answered.SetResult(result(int.TryParse(answer, out var n) && n >= 1 && n <= buttons.Count ? buttons[n - 1]
                : buttons.FirstOrDefault(b => string.Equals(b, answer, StringComparison.OrdinalIgnoreCase))));
        });
        return answered.Task;
    }

    /// <summary>Shows and answers the open dialogs in the order they were opened, and those that their answers open,
    /// each over the page then on screen (a page opens its dialogs when it appears, once it has its handler).</summary>
    void AnswerDialogs()
    {
        for (Present(); dialogs.TryDequeue(out var dialog); Present())
            dialog();
    }

    internal Task<bool> Alert(Page page, AlertArguments args)
        => Dialog(args.Title, args.Message, [args.Accept, args.Cancel], chosen => chosen != null && chosen == args.Accept);

    internal Task<string> ActionSheet(Page page, ActionSheetArguments args)
        => Dialog(args.Title, null, args.Buttons.Append(args.Destruction).Append(args.Cancel), chosen => chosen ?? args.Cancel);
}

/// <summary>The app's services, with the host's answers to DisplayAlert and DisplayActionSheet.</summary>
sealed class HostServices(IServiceProvider services, PhoneHost host) : IKeyedServiceProvider
{
    public object GetService(Type serviceType) => services.GetService(serviceType);

    public object GetKeyedService(Type serviceType, object serviceKey) => serviceKey switch
    {
        "Microsoft.Maui.Controls.DisplayAlert" => new Func<Page, AlertArguments, Task<bool>>(host.Alert),
        "Microsoft.Maui.Controls.DisplayActionSheet" => new Func<Page, ActionSheetArguments, Task<string>>(host.ActionSheet),
        _ => (services as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey),
    };

    public object GetRequiredKeyedService(Type serviceType, object serviceKey)
        => GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"no service {serviceType} for {serviceKey}");
}
