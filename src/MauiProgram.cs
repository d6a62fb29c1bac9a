/*
 * Builds the MAUI app. It registers App as the root, two bundled fonts under short aliases,
 * resource-based translations and the community toolkit core.
 */
using Microsoft.Extensions.Logging;
using Microsoft.Maui.Graphics;
using CommunityToolkit.Maui.Core;
using banditoth.MAUI.Multilanguage;
using M_ArabicMusnad_Dictionary.Resources.Resx;

namespace M_ArabicMusnad_Dictionary;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .ConfigureFonts(fonts =>
            {
                // The second argument is the alias that XAML uses to refer to the font.
                fonts.AddFont("OpenSans-Regular.ttf", "OpenSansRegular");
                fonts.AddFont("OpenSans-Semibold.ttf", "OpenSansSemibold");
            }).ConfigureMultilanguage(config =>
            {
                config.UseResource(MyResources.ResourceManager);
                // Remembers the chosen culture between runs. A missing translation returns the
                // given marker text instead of throwing.
                config.StoreLastUsedCulture(true);
                
                config.ThrowExceptionIfTranslationNotFound(false);
                config.SetTranslationNotFoundText("Transl_Not_Found:", true);
            });
        builder.UseMauiApp<App>().UseMauiCommunityToolkitCore();


        return builder.Build();
    }
}
