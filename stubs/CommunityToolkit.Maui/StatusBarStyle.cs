// Stand-in for the CommunityToolkit.Maui package (not served here): the StatusBarStyle enum.
namespace CommunityToolkit.Maui.Core;

public enum StatusBarStyle
{
    Default,
    LightContent,
    DarkContent
}
