using System.Reflection;
using MauiHost;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests;

/// <summary>Runs the app under the stand-in phone host, as a user does from its start.</summary>
static class Phone
{
    /// <summary>The app-data folder of a phone on which the app never ran.</summary>
    public static string New()
    {
        var dir = Path.Combine(Path.GetTempPath(), "musnad-tests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        return dir;
    }

    /// <summary>An app started on the phone, driven one command at a time; the answers to the dialogs
    /// a command opens are given with it.</summary>
    public sealed class Session
    {
        readonly Queue<string> answers = new();
        readonly StringWriter output = new();
        readonly PhoneHost host;

        public Session(string phone, params string[] startAnswers)
        {
            Reset(phone);
            host = new PhoneHost(new AnswerReader(answers), output);
            Do(host.Start, startAnswers);
        }

        public string Screen { get; private set; }

        public string Do(string command, params string[] dialogAnswers) => Do(() => host.Execute(command), dialogAnswers);

        string Do(Action action, string[] dialogAnswers)
        {
            foreach (var answer in dialogAnswers)
                answers.Enqueue(answer);
            output.GetStringBuilder().Clear();
            action();
            Assert.Empty(answers);
            return Screen = output.ToString();
        }

        public void Quit() => host.Stop();

        sealed class AnswerReader(Queue<string> answers) : TextReader
        {
            public override string ReadLine() => answers.TryDequeue(out var answer) ? answer : null;
        }
    }

    /// <summary>Starts the app on the phone, carries out the lines (commands, and the answers to its
    /// dialogs) and quits. Returns the screens: [0] at the start, then one for each command.</summary>
    public static List<string> Run(string phone, params string[] lines)
    {
        Reset(phone);
        var output = new StringWriter();
        new PhoneHost(new StringReader(string.Join("\n", lines)), output).Run();
        var screens = new List<string> { "" };
        foreach (var line in output.ToString().Split('\n'))
        {
            if (line.StartsWith("> "))
                screens.Add("");
            screens[^1] += line + "\n";
        }
        return screens;
    }

    /// <summary>Each start is a new process on a phone: the app's static state starts empty.</summary>
    static void Reset(string phone)
    {
        foreach (var type in typeof(M_ArabicMusnad_Dictionary.App).Assembly.GetTypes())
            foreach (var field in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic))
                if (!field.IsLiteral && !field.IsInitOnly && !type.IsDefined(typeof(System.Runtime.CompilerServices.CompilerGeneratedAttribute)))
                    field.SetValue(null, field.FieldType.IsValueType ? Activator.CreateInstance(field.FieldType) : null);
        Environment.SetEnvironmentVariable(PhoneHost.AppDataVariable, phone);
    }

    /// <summary>A phone on which the app has started once, its welcome dialog answered.</summary>
    public static string Started()
    {
        var phone = New();
        Run(phone, "ok");
        return phone;
    }
}
