// Stand-in for the CommunityToolkit.Maui package (not served here): UseMauiCommunityToolkit.
// Nothing needs registering for the stand-in, so it just returns the builder.
using Microsoft.Maui.Hosting;

namespace CommunityToolkit.Maui;

public static class AppBuilderExtensions
{
    public static MauiAppBuilder UseMauiCommunityToolkit(this MauiAppBuilder builder) => builder;
}
