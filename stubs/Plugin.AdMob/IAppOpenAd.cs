// Stand-in for the Plugin.AdMob package (not served here): IAppOpenAd.
namespace Plugin.AdMob;

public interface IAppOpenAd
{
    void Show();
}
