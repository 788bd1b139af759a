// Stand-in for the Plugin.AdMob package (not served here): BannerAd.
// Ads are not rebuilt; a load always succeeds with a blank ad.
namespace Plugin.AdMob;

public class BannerAd : ContentView
{
    public static readonly BindableProperty AdUnitIdProperty =
        BindableProperty.Create(nameof(AdUnitId), typeof(string), typeof(BannerAd), string.Empty);

    public string AdUnitId
    {
        get => (string)GetValue(AdUnitIdProperty);
        set => SetValue(AdUnitIdProperty, value);
    }

    public event EventHandler? OnAdLoaded;

    public void LoadAd(AdRequest request) => OnAdLoaded?.Invoke(this, EventArgs.Empty);
}
