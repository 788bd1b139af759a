// Stand-in for the Plugin.AdMob package (not served here): AdRequest, an empty ad request.
namespace Plugin.AdMob;

public class AdRequest
{
}
