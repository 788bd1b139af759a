// Stand-in for the Plugin.AdMob package (not served here): IAppOpenAdService and a plain implementation.
// PrepareAd prepares a blank app-open ad for the unit and raises OnAdLoaded with the ad as sender.
namespace Plugin.AdMob.Services;

public interface IAppOpenAdService
{
    event EventHandler? OnAdLoaded;

    void PrepareAd(string adUnitId);
}

internal sealed class AppOpenAdService : IAppOpenAdService
{
    public event EventHandler? OnAdLoaded;

    public void PrepareAd(string adUnitId) => OnAdLoaded?.Invoke(new BlankAppOpenAd(adUnitId), EventArgs.Empty);

    sealed class BlankAppOpenAd(string adUnitId) : IAppOpenAd
    {
        public string AdUnitId { get; } = adUnitId;

        public void Show()
        {
        }
    }
}
