// Stand-in for the CommunityToolkit.Maui.MediaElement package (not served here): MediaSource.
// A source only records where the media comes from.
namespace CommunityToolkit.Maui.Views;

public abstract class MediaSource
{
    public static MediaSource FromResource(string path) => new ResourceMediaSource(path);
}

public class ResourceMediaSource : MediaSource
{
    public ResourceMediaSource(string path) => Path = path;

    public string Path { get; }
}
