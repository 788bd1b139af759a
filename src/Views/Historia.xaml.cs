/*
 * Hides the page's navigation bar and, on each appearance, sets the banner's ad unit id, resolves
 * the app-open ad and consent services, subscribes handlers to their events and asks the app-open
 * service to prepare an ad with that unit id. OnDisappearing removes the same subscriptions, so
 * appearances and disappearances must alternate; two appearances in a row would attach each
 * handler twice.
 */
using CommunityToolkit.Maui.Views;
using Plugin.AdMob;
using Plugin.AdMob.Services;

namespace ELDEVO.Views;

public partial class Historia : ContentPage
{
    private IAppOpenAdService _appOpenAdService;
    
    private IAdConsentService _adConsentService;
    /// <summary>
    /// Held in a field so that one delegate instance is both added and removed; a fresh lambda at
    /// each site would not be removed by -=.
    /// </summary>
    private readonly EventHandler anuncioCargado = (_, _) =>
    {
    };
    
    public Historia()
    {
        InitializeComponent();

        NavigationPage.SetHasNavigationBar(this, false);
    }

    protected override async void OnAppearing()
    {
        base.OnAppearing();
        
        // Must run before PrepareAd, which reads AdmobBanner.AdUnitId.
        SetBannerId();
        
        // Resolved on every appearance; GetRequiredService throws if the service is not
        // registered.
        _appOpenAdService = Services.ServiceProvider.GetRequiredService<IAppOpenAdService>();

        _adConsentService = Services.ServiceProvider.GetRequiredService<IAdConsentService>();
        
        _appOpenAdService.OnAdLoaded += anuncioCargado;

        _appOpenAdService.PrepareAd(AdmobBanner.AdUnitId);
        
        _adConsentService.OnConsentInfoUpdated += OnConsentInfoUpdated;
        
        UpdateCanRequestAds();
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        // The ad services outlive the page, so what OnAppearing added to them goes here.
        _appOpenAdService.OnAdLoaded -= anuncioCargado;
        _adConsentService.OnConsentInfoUpdated -= OnConsentInfoUpdated;
    }

    private static void UpdateCanRequestAds()
    {
    }

    private void OnConsentInfoUpdated(object sender, IConsentInformation e)
    {
        UpdateCanRequestAds();
    }

    #region Ad events


    private void BannerAd_OnAdLoaded(object sender, EventArgs e)
    {
    }

    private void AppOpenAd_OnAdLoaded(object sender, EventArgs e)
    {
        // The type test means Show runs only when sender is an IAppOpenAd; a null or other sender
        // is ignored.
        if (sender is IAppOpenAd ad)
        {
            ad.Show();
        }
    }

    private void AppOpenAd_OnAdImpression(object sender, EventArgs e)
    {
    }

    private void AppOpenAd_OnAdDismissed(object sender, EventArgs e)
    {
    }

    private void NativeAdView_OnAdLoaded(object sender, EventArgs e)
    {
    }

    private void NativeAdView_OnAdImpression(object sender, EventArgs e)
    {
    }

    private void NativeAdView_OnAdClicked(object sender, EventArgs e)
    {
    }

    private void NativeAdView_OnAdOpened(object sender, EventArgs e)
    {
    }

    private void NativeAdView_OnAdSwiped(object sender, EventArgs e)
    {
    }

    private void NativeAdView_OnAdClosed(object sender, EventArgs e)
    {
    }

    #endregion
    
    void SetBannerId()
    {
        AdmobBanner.AdUnitId = "YOUR_ADMOB_BANNER_UNIT_ID";
    }
}
