/*
 * Builds the MAUI app. It registers App as the application, adds the Community Toolkit with its
 * MediaElement and the AdMob plugin, and gives the two bundled fonts the aliases that XAML uses.
 */
using CommunityToolkit.Maui;
using Plugin.AdMob;

namespace ELDEVO;

public static class MauiProgram
{
    public static MauiApp CreateMauiApp()
    {
        var builder = MauiApp.CreateBuilder();
        builder
            .UseMauiApp<App>()
            .UseMauiCommunityToolkit()
            .UseMauiCommunityToolkitMediaElement()
            .UseAdMob()
            .ConfigureFonts(fonts =>
            {
                fonts.AddFont("Cuprum-Regular.ttf", "CuprumRegular");
                fonts.AddFont("Lobster-Regular.ttf", "LobsterRegular");
            });

        return builder.Build();
    }
}
