/*
 * Sets the page's title and body text from AppResources and Textos, and connects the page to AdMob
 * ad services. Each time the page appears it sets the banner's ad unit id, gets the app-open ad
 * and consent services, subscribes to their events, and asks the app-open service to prepare an
 * ad. OnDisappearing removes both subscriptions again.
 */
using Plugin.AdMob;
using Plugin.AdMob.Services;
using System;
using ELDEVO.ViewModels;
using ELDEVO.Services;
using ELDEVO.String;

namespace ELDEVO.Views;
    [XamlCompilation(XamlCompilationOptions.Compile)]
public partial class Estaciones : ContentPage
    {
    private IAppOpenAdService _appOpenAdService = null;
    private IAdConsentService _adConsentService = null;
    /// <summary>
    /// Kept in a field so that OnDisappearing can remove the same delegate instance that
    /// OnAppearing added.
    /// </summary>
    private readonly EventHandler anuncioCargado = (_, _) =>
    {
    };

    public Estaciones()
    {
        InitializeComponent();

        NavigationPage.SetHasNavigationBar(this, false);
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        Title = AppResources.Estaciones;

        Titulo.Text = AppResources.Estaciones;
        Content1.Text = Textos.EstacionesVidalTexto();

        // Must run before PrepareAd below, which reads AdmobBanner.AdUnitId.
        SetBannerId();

        // The services are fetched again on each appearance, and the fields are overwritten each
        // time.
        _appOpenAdService = ServiceProvider.GetRequiredService<IAppOpenAdService>();
        _adConsentService = ServiceProvider.GetRequiredService<IAdConsentService>();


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

    /// <summary>
    /// Called on every consent update and re-runs the same check that OnAppearing runs.
    /// </summary>
    private void OnConsentInfoUpdated(object sender, IConsentInformation e)
    {
        UpdateCanRequestAds();
    }

    private void BannerAd_OnAdLoaded(object sender, EventArgs e)
    {
    }

    private void AppOpenAd_OnAdLoaded(object sender, EventArgs e)
    {
        // Only a sender that implements IAppOpenAd is shown. Any other sender is ignored.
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

    private void SetBannerId()
    {
        // Written on every appearance, before the id is passed to the app-open service.
        AdmobBanner.AdUnitId = "YOUR_ADMOB_BANNER_AD_UNIT_ID";
    }


}
