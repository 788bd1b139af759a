// Stand-in for the CommunityToolkit.Maui.MediaElement package (not served here): UseMauiCommunityToolkitMediaElement.
// Nothing needs registering for the stand-in, so it just returns the builder.
using Microsoft.Maui.Hosting;

namespace CommunityToolkit.Maui;

public static class MediaElementAppBuilderExtensions
{
    public static MauiAppBuilder UseMauiCommunityToolkitMediaElement(this MauiAppBuilder builder) => builder;
}
