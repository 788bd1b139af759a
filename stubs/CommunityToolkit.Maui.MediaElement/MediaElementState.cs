// Stand-in for the CommunityToolkit.Maui.MediaElement package (not served here): the MediaElementState enum.
namespace CommunityToolkit.Maui.Core.Primitives;

public enum MediaElementState
{
    None,
    Opening,
    Buffering,
    Playing,
    Paused,
    Stopped,
    Failed
}
