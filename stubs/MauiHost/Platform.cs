// Stand-in for the phone's MAUI platform layer: what a plain net10.0 build of MAUI leaves unimplemented.
using System.Globalization;
using System.Reflection;
using System.Text.Json;
using Microsoft.Maui.Controls.Internals;
using Microsoft.Maui.Dispatching;
using Microsoft.Maui.Handlers;

namespace MauiHost;

/// <summary>Runs dispatched work at once on the host's one thread.</summary>
sealed class HostDispatcher : IDispatcher, IDispatcherProvider
{
    public bool IsDispatchRequired => false;

    public bool Dispatch(Action action)
    {
        action();
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action) => throw new NotSupportedException("the stand-in phone has no timers");

    public IDispatcherTimer CreateTimer() => throw new NotSupportedException("the stand-in phone has no timers");

    public IDispatcher GetForCurrentThread() => this;
}

/// <summary>Preferences kept in a JSON file in the app-data folder, so they survive a restart.
/// The app uses only the default set of preferences (no shared name).</summary>
sealed class FilePreferences(string file) : IPreferences
{
    readonly Dictionary<string, string> values = File.Exists(file)
        ? JsonSerializer.Deserialize<Dictionary<string, string>>(File.ReadAllText(file)) : new();

    public bool ContainsKey(string key, string sharedName = null) => values.ContainsKey(key);

    public void Remove(string key, string sharedName = null) => throw new NotSupportedException("the app removes no preference");

    public void Clear(string sharedName = null) => throw new NotSupportedException("the app clears no preferences");

    public void Set<T>(string key, T value, string sharedName = null)
    {
        if (value == null)
            values.Remove(key);
        else
            values[key] = Convert.ToString(value, CultureInfo.InvariantCulture);
        Save();
    }

    public T Get<T>(string key, T defaultValue, string sharedName = null)
        => values.TryGetValue(key, out var value)
            ? (T)Convert.ChangeType(value, typeof(T), CultureInfo.InvariantCulture) : defaultValue;

    void Save()
    {
        Directory.CreateDirectory(Path.GetDirectoryName(file));
        File.WriteAllText(file, JsonSerializer.Serialize(values));
    }
}

/// <summary>The app package: the app's Resources/Raw files, copied beside the host as Raw/.</summary>
sealed class PackageFileSystem : IFileSystem
{
    public string CacheDirectory => throw new NotSupportedException("the app uses no cache folder");
    public string AppDataDirectory => throw new NotSupportedException("the app keeps its data in preferences");
    public Task<Stream> OpenAppPackageFileAsync(string filename)
        => Task.FromResult<Stream>(File.OpenRead(Path.Combine(AppContext.BaseDirectory, "Raw", filename)));
    public Task<bool> AppPackageFileExistsAsync(string filename) => throw new NotSupportedException("the app checks no package file");
}

/// <summary>Named font sizes of a phone (FontSize="Medium" and Device.GetNamedSize).</summary>
sealed class FontNamedSizes : IFontNamedSizeService
{
    public double GetNamedSize(NamedSize size, Type targetElementType, bool useOldSizes) => size switch
    {
        NamedSize.Micro => 10,
        NamedSize.Small => 14,
        NamedSize.Medium => 17,
        NamedSize.Large => 22,
        NamedSize.Caption => 12,
        _ => 14,
    };
}

/// <summary>A handler that carries the MauiContext; the host draws nothing natively.</summary>
sealed class HostViewHandler(IMauiContext context) : ViewHandler<IView, object>(new PropertyMapper<IView, HostViewHandler>())
{
    public void Attach(VisualElement view)
    {
        SetMauiContext(context);
        view.Handler = this;
    }

    protected override object CreatePlatformView() => new object();
}

sealed class HostWindowHandler(IMauiContext context) : ElementHandler<IWindow, object>(new PropertyMapper<IWindow, HostWindowHandler>())
{
    public void Attach(Window window)
    {
        SetMauiContext(context);
        window.Handler = this;
    }

    protected override object CreatePlatformElement() => new object();
}

static class Platform
{
    /// <summary>Installs the platform services before the app is built.</summary>
    public static void Install(string appData)
    {
        DispatcherProvider.SetCurrent(new HostDispatcher());
        // As on the phone's main thread, the app's code after an await (a dialog's answer) goes on on this one thread.
        SynchronizationContext.SetSynchronizationContext(null);
        // MAUI has no public setter for Preferences.Default and FileSystem.Current: set their internal
        // default implementation by reflection.
        typeof(Preferences).GetField("defaultImplementation", BindingFlags.NonPublic | BindingFlags.Static)
            .SetValue(null, new FilePreferences(Path.Combine(appData, "preferences.json")));
        typeof(FileSystem).GetField("currentImplementation", BindingFlags.NonPublic | BindingFlags.Static)
            .SetValue(null, new PackageFileSystem());
        DependencyService.RegisterSingleton<IFontNamedSizeService>(new FontNamedSizes());
    }
}
