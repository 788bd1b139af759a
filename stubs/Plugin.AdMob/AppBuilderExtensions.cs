// Stand-in for the Plugin.AdMob package (not served here): UseAdMob, which registers the ad services.
using Microsoft.Extensions.DependencyInjection;
using Microsoft.Maui.Hosting;
using Plugin.AdMob.Services;

namespace Plugin.AdMob;

public static class AppBuilderExtensions
{
    public static MauiAppBuilder UseAdMob(this MauiAppBuilder builder)
    {
        builder.Services.AddSingleton<IAppOpenAdService, AppOpenAdService>();
        builder.Services.AddSingleton<IAdConsentService, AdConsentService>();
        return builder;
    }
}
