// Stand-in for the CommunityToolkit.Maui.Core package, which the package registry here does not serve.
// It holds only the members the app calls. The stand-in phone host has no soft keyboard.
namespace CommunityToolkit.Maui.Core
{
    public static class AppBuilderExtensions
    {
        public static MauiAppBuilder UseMauiCommunityToolkitCore(this MauiAppBuilder builder) => builder;
    }
}

namespace CommunityToolkit.Maui.Core.Platform
{
    public static class KeyboardExtensions
    {
        /// <summary>Hides the soft keyboard of the view; there is none on the stand-in phone, so nothing is hidden.</summary>
        public static Task<bool> HideKeyboardAsync(this InputView view, CancellationToken token) => Task.FromResult(false);
    }
}
