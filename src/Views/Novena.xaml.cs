/*
 * Runs an audio prayer screen whose carousel pages follow a shared step counter, App.Help.paso,
 * and scrolls each page to the label for the current step as the audio moves on. Playback lives in
 * the shared AudioService media element. The page attaches to its MediaEnded event once, to move
 * to the next file or to reset at the end of the list. While visible, the page also listens to
 * App.Help property changes to move the carousel and scroll. The toolbar buttons call play, pause,
 * previous and next on AudioService, and the play/pause icon's file name records which of play or
 * pause comes next.
 */
using System;
using System.ComponentModel;
using Color = Microsoft.Maui.Graphics.Color;
using ELDEVO.Services.AudioServices;
using ELDEVO.Templates;
using ELDEVO.ViewModels;
using ELDEVO.Services;
using ELDEVO.Helpers;
using Plugin.AdMob.Services;
using System.Threading.Tasks;
using CommunityToolkit.Maui.Core.Primitives;
using Plugin.AdMob;

namespace ELDEVO.Views;

public partial class Novena : ContentPage
{
    /// <summary>
    /// Both services are resolved in OnAppearing. OnDisappearing dereferences them with the
    /// null-forgiving operator, so it relies on OnAppearing having run first.
    /// </summary>
    private IAppOpenAdService? _appOpenAdService;
    IAdConsentService? _adConsentService;
    /// <summary>
    /// Kept in a field so that the same delegate instance added to OnAdLoaded in OnAppearing can be
    /// removed in OnDisappearing; a new lambda at removal would not match.
    /// </summary>
    private readonly EventHandler anuncioCargado = (_, __) =>
    {
    };

    private int pagina = 1;

    public Novena()
	{
		System.Diagnostics.Debug.WriteLine("********ENTRE A NOVENA CONSTRUCTOR ");

        InitializeComponent();
        // The carousel draws on three templates: the opening page, the repeated station page and
        // the closing page, which together give the 17 pages counted by CalcularPagina.
        template.InicioTemplate = new DataTemplate(LoadDataTemplate);
        template.NovenaTemplate = CrearPlantillaNovena();
        template.FinalTemplate = CrearPlantillaFinal();
        // The banner first loads with the AdMobTemplate id. SetBannerId then replaces AdUnitId
        // each time the page appears.
        adMobTemplate = new AdMobTemplate();
        AdmobBanner.AdUnitId = adMobTemplate.BannerId;
        AdmobBanner.LoadAd(new Plugin.AdMob.AdRequest());

        this.BindingContext = new ViewModels.NovenaPageVM();

        NavigationPage.SetHasNavigationBar(this, false);
        Shell.SetNavBarIsVisible(this, true);

        // A paso of 0 is treated as unset and raised to 1, so that OnAppearing opens on the first
        // page. ButtonNextClicked can leave paso at 0.
        if (App.Help.paso == 0)
        {
            App.Help.paso = 1;
        }
        // The flag lives on the shared App.Help, so MediaEnded is attached only once across every
        // construction of this page. The handler stays bound to the instance that first attached
        // it.
        if (!App.Help.isSubscribed)
        {
            AudioService.mediaElement.MediaEnded += MediaElement_MediaEnded;
            App.Help.isSubscribed = true;
        }
        // Audio may still be playing from an earlier visit, so the icon is set from the player's
        // actual state instead of being assumed.
        Tareas();
        
    }

    private void Tareas()
    {
        if (AudioService.mediaElement.CurrentState == MediaElementState.Playing)
        {
            BotonesPausa();
        }
        else
        {
            BotonesPlay();
        }
    }

    protected override void OnAppearing()
    {
        base.OnAppearing();
        // Keeps the display awake while the prayer is shown; OnDisappearing turns this off again.
        DeviceDisplay.KeepScreenOn = true;

        SetBannerId();
        _appOpenAdService = ServiceProvider.GetRequiredService<IAppOpenAdService>();
        _adConsentService = ServiceProvider.GetRequiredService<IAdConsentService>();
        _appOpenAdService.OnAdLoaded += anuncioCargado;
        _appOpenAdService.PrepareAd(AdmobBanner.AdUnitId);
        _adConsentService.OnConsentInfoUpdated += OnConsentInfoUpdated;
        UpdateCanRequestAds();


        // Places the carousel from the stored step before the change listener is attached, so the
        // right page shows even when no property change follows.
        CambiarPagina(App.Help.paso);

        // Removed again in OnDisappearing, so only the visible page reacts to changes in the step.
        App.Help.PropertyChanged += VarChangedEventHanler;

        // Repeats the state check from Tareas, because the player may have changed state while the
        // page was hidden.
        if (AudioService.mediaElement.CurrentState != MediaElementState.Playing)
        {
            MenuItem2.IconImageSource = "vplay";
        }
        else
        {
            MenuItem2.IconImageSource = "vpause";
        }
    }

    protected override void OnDisappearing()
    {
        base.OnDisappearing();
        App.Help.PropertyChanged -= VarChangedEventHanler;
        // The ad services outlive the page, so what OnAppearing added to them goes here.
        _appOpenAdService!.OnAdLoaded -= anuncioCargado;
        _adConsentService!.OnConsentInfoUpdated -= OnConsentInfoUpdated;

        DeviceDisplay.KeepScreenOn = false;
    }

    public void BotonesPlay ()
    {
        MenuItem2.IconImageSource = "vplay";
    }

    public void BotonesPausa()
    {
        MenuItem2.IconImageSource = "vpause";
    }

    /// <summary>
    /// Runs for every App.Help property change without checking which property changed. It saves
    /// paso to Settings, moves the carousel, and then scrolls the visible page to the label for
    /// that step. Any exception, such as a failed cast or an empty VisibleViews, is caught and
    /// written to the console.
    /// </summary>
    public async void VarChangedEventHanler(object sender, PropertyChangedEventArgs e)
    {
        try
        {
            AudioHelper? help = (AudioHelper)sender;
            Settings.Paso = help.paso;

            await CambiarPagina(help.paso);
            // Steps 1 to 4 belong to the opening page. Step 1 leaves the scroll position as it is,
            // and step 5 passes this test but matches no case.
            if (help.paso <= 5)
            {
                // VisibleViews[0] is taken as the page that CambiarPagina has just selected; its
                // content is expected to be a VerticalStackLayout holding named labels.
                ScrollView? scrollEncabezado = (ScrollView)this.Carrusel.VisibleViews[0];
                if (scrollEncabezado != null)
                {
                    VerticalStackLayout? stackEncabezado = (VerticalStackLayout)scrollEncabezado.Content;

                    switch (help.paso)
                    {
                        case 1:

                            break;
                        case 2:
                            Label? objetivo2 = stackEncabezado.FindByName<Label>("BendicionInicial");
                            await scrollEncabezado.ScrollToAsync(objetivo2, ScrollToPosition.Start, true);
                            break;
                        case 3:
                            Label? objetivo3 = stackEncabezado.FindByName<Label>("AlmaDeCristo");
                            await scrollEncabezado.ScrollToAsync(objetivo3, ScrollToPosition.Start, true);
                            break;
                        case 4:
                            Label? objetivo4 = stackEncabezado.FindByName<Label>("Contricion");
                            await scrollEncabezado.ScrollToAsync(objetivo4, ScrollToPosition.Start, true);
                            break;
                    }
                }

            }
            // Steps 5 to 109 cover 15 station pages of seven steps each, and the step modulo 7
            // picks the label. Remainder 5 gives the header, 6 TeAdoramos, 0 TituloEvangelio, 1
            // Reflexion, 2 PadreNuestro, 3 AveMaria and 4 Peque. For example, step 40 gives 40 mod
            // 7 = 5, so the header is shown, on carousel page 7.
            if (help.paso >= 5 && help.paso <= 109)
            {
                    ScrollView? scroll = (ScrollView)this.Carrusel.VisibleViews[0];
                    if (scroll != null)
                    {
                        VerticalStackLayout? stack1 = (VerticalStackLayout)scroll.Content;

                        switch (help.paso)
                        {
                            case 5:
                            case 12:
                            case 19:
                            case 26:
                            case 33:
                            case 40:
                            case 47:
                            case 54:
                            case 61:
                            case 68:
                            case 75:
                            case 82:
                            case 89:
                            case 96:
                            case 103:
                                // Moves to near the top first and then to the header label, so
                                // each new station starts from its top.
                                await scroll.ScrollToAsync(1, 1, true);
                                Label? objetivo4 = stack1.FindByName<Label>("TextoEncabezadoEstacion");
                                await scroll.ScrollToAsync(objetivo4, ScrollToPosition.Start, true);
                                break;
                            case 6:
                            case 13:
                            case 20:
                            case 27:
                            case 34:
                            case 41:
                            case 48:
                            case 55:
                            case 62:
                            case 69:
                            case 76:
                            case 83:
                            case 90:
                            case 97:
                            case 104:
                                Label? objetivo6 = stack1.FindByName<Label>("TeAdoramos");
                                await scroll.ScrollToAsync(objetivo6, ScrollToPosition.Start, true);
                                break;
                            case 7:
                            case 14:
                            case 21:
                            case 28:
                            case 35:
                            case 42:
                            case 49:
                            case 56:
                            case 63:
                            case 70:
                            case 77:
                            case 84:
                            case 91:
                            case 98:
                            case 105:
                                Label? objetivo7 = stack1.FindByName<Label>("TituloEvangelio");
                                await scroll.ScrollToAsync(objetivo7, ScrollToPosition.Start, true);
                                break;
                            case 8:
                            case 15:
                            case 22:
                            case 29:
                            case 36:
                            case 43:
                            case 50:
                            case 57:
                            case 64:
                            case 71:
                            case 78:
                            case 85:
                            case 92:
                            case 99:
                            case 106:
                                Label? objetivo8 = stack1.FindByName<Label>("Reflexion");
                                await scroll.ScrollToAsync(objetivo8, ScrollToPosition.Start, true);
                                break;
                            case 9:
                            case 16:
                            case 23:
                            case 30:
                            case 37:
                            case 44:
                            case 51:
                            case 58:
                            case 65:
                            case 72:
                            case 79:
                            case 86:
                            case 93:
                            case 100:
                            case 107:
                                Label? objetivo9 = stack1.FindByName<Label>("PadreNuestro");
                                await scroll.ScrollToAsync(objetivo9, ScrollToPosition.Start, true);
                                break;
                            case 10:
                            case 17:
                            case 24:
                            case 31:
                            case 38:
                            case 45:
                            case 52:
                            case 59:
                            case 66:
                            case 73:
                            case 80:
                            case 87:
                            case 94:
                            case 101:
                            case 108:
                                Label? objetivo10 = stack1.FindByName<Label>("AveMaria");
                                await scroll.ScrollToAsync(objetivo10, ScrollToPosition.Start, true);
                                break;
                            case 11:
                            case 18:
                            case 25:
                            case 32:
                            case 39:
                            case 46:
                            case 53:
                            case 60:
                            case 67:
                            case 74:
                            case 81:
                            case 88:
                            case 95:
                            case 102:
                            case 109:
                                Label? objetivo11 = stack1.FindByName<Label>("Peque");
                                await scroll.ScrollToAsync(objetivo11, ScrollToPosition.Start, true);
                                break;
                        }
                    }

            }
            // Steps 110 to 113 are on the closing page; steps 112 and 113 both target the Fin
            // label.
            if (help.paso >= 110 && help.paso <= 113)
            {
                ScrollView? scroll = (ScrollView)this.Carrusel.VisibleViews[0];
                if (scroll != null)
                {
                    VerticalStackLayout? stack1 = (VerticalStackLayout)scroll.Content;

                    switch (help.paso)
                    {
                        case 110:
                            Label? objetivo19 = stack1.FindByName<Label>("Titulo");
                            await scroll.ScrollToAsync(objetivo19, ScrollToPosition.Start, true);
                            break;
                        case 111:
                            Label? objetivo20 = stack1.FindByName<Label>("Virgen");
                            await scroll.ScrollToAsync(objetivo20, ScrollToPosition.Start, true);
                            break;
                        case 112:
                        case 113:
                            Label? objetivo21 = stack1.FindByName<Label>("Fin");
                            await scroll.ScrollToAsync(objetivo21, ScrollToPosition.Start, true);
                            break;
                    }
                }

            }
            // A step of 114 or more ends the run: audio stops, and both the saved step and the
            // live step go back to 1, so the next play starts over.
            if (help.paso >= 114)
            {
                await AudioService.StopAudioFile(App.Help);
                Settings.Paso = 1;
                help.paso = 1;
                await AudioService.StopAudioFile(App.Help);
            }
            // The second page change picks up any reset made just above. For steps below 114 it
            // sets the same position again.
            await CambiarPagina(help.paso);

        }
        catch (Exception error)
        {
            Console.WriteLine(error.Message);
        }
    }

    /// <summary>
    /// Raised after each audio file finishes. If advancing would pass the last entry of
    /// ListaRosario, the run ends instead. For example, with 113 entries and paso at 113, 114 &gt;
    /// 113, so the step, the saved setting and the carousel go back to the start and audio stops.
    /// Otherwise the next file plays.
    /// </summary>
    public async void MediaElement_MediaEnded(object sender, EventArgs e)
    {
        if (App.Help.paso+1 > App.Help.ListaRosario.Count)
        {
            this.Carrusel.Position = 0;
            Settings.Paso = 1;
            BotonesPlay();
            App.Help.paso = 1;
            
            this.Carrusel.Position = 0;
            ScrollView? scroll = (ScrollView)this.Carrusel.VisibleViews[0];
            if (scroll != null)
            {
                var stack = (VerticalStackLayout)scroll.Content;
                // stack[0] is typed as IView, so dynamic leaves the choice of the ScrollToAsync
                // overload to run time.
                dynamic objetivo = stack[0];
                scroll.ScrollToAsync(objetivo, ScrollToPosition.Start, true);
                await scroll.ScrollToAsync(1, 1, true);
            }
            await AudioService.StopAudioFile(App.Help);
        }
        else
        {
            await AudioService.NextAudioFile(App.Help);
        }
    }

    /// <summary>
    /// Maps a step to a 1-based page. Steps 1 to 4 give page 1. From step 5, each block of seven
    /// steps is one page, which equals (paso − 5) / 7 + 2; for example, step 33 gives 28 / 7 + 2 =
    /// 6. Steps 110 to 114 give page 17. Any step outside 1 to 114 (0, a negative step, or above
    /// 114) keeps the default of 1.
    /// </summary>
    private async Task<int> CalcularPagina(int paso)
    {
        int pagina = 1;

        await Task.Run(() =>
        {
            if (paso >= 1 && paso <= 4)
            {
                pagina = 1;
            }
            if (paso >= 5 && paso <= 11)
            {
                pagina = 2;
            }
            if (paso >= 12 && paso <= 18)
            {
                pagina = 3;
            }
            if (paso >= 19 && paso <= 25)
            {
                pagina = 4;
            }
            if (paso >= 26 && paso <= 32)
            {
                pagina = 5;
            }
            if (paso >= 33 && paso <= 39)
            {
                pagina = 6;
            }
            if (paso >= 40 && paso <= 46)
            {
                pagina = 7;
            }
            if (paso >= 47 && paso <= 53)
            {
                pagina = 8;
            }
            if (paso >= 54 && paso <= 60)
            {
                pagina = 9;
            }
            if (paso >= 61 && paso <= 67)
            {
                pagina = 10;
            }
            if (paso >= 68 && paso <= 74)
            {
                pagina = 11;
            }
            if (paso >= 75 && paso <= 81)
            {
                pagina = 12;
            }
            if (paso >= 82 && paso <= 88)
            {
                pagina = 13;
            }
            if (paso >= 89 && paso <= 95)
            {
                pagina = 14;
            }
            if (paso >= 96 && paso <= 102)
            {
                pagina = 15;
            }
            if (paso >= 103 && paso <= 109)
            {
                pagina = 16;
            }
            if (paso >= 110 && paso <= 114)
            {
                pagina = 17;
            }
        });

        return pagina;
    }

    private async Task CambiarPagina(int numero)
    {
        int pagina = await CalcularPagina(numero);
        // The carousel position is zero-based, so page 1 becomes position 0.
        this.Carrusel.Position = pagina-1;
    }

    /// <summary>
    /// The icon file name decides the action: "vplay" means nothing is playing, so playback starts
    /// from the current step; any other icon pauses. Rosario and ButtonPauseClicked are async void,
    /// so IsBusy is cleared as soon as they start, not when their audio calls finish.
    /// </summary>
    public void ButtonPlayClicked(object sender, EventArgs args)
    {
        IsBusy = true;

        if (MenuItem2.IconImageSource is FileImageSource IconImageSource && IconImageSource.File == "vplay")
        {
            BotonesPausa();
            Rosario();
        }
        else
        {
            BotonesPlay();
            ButtonPauseClicked();
        }
        IsBusy = false;
    }
    private async void ButtonPauseClicked()
    {
        BotonesPlay();
        await AudioService.PauseAudioFile(App.Help);
    }
    /// <summary>
    /// At step 1 there is no earlier file, so the button stops playback and shows play instead of
    /// going back.
    /// </summary>
    private async void ButtonPreviousClicked(object sender, EventArgs args)
    {
        BotonesPausa();
        if (App.Help.paso == 1)
        {
            BotonesPlay();
            await AudioService.StopAudioFile(App.Help);
        }
        else
        {
            BotonesPausa();
            await AudioService.PreviousAudioFile(App.Help);
        }
    }
    /// <summary>
    /// When paso is at or past the last entry of ListaRosario, the icon returns to play and paso is
    /// set to 0 before NextAudioFile runs. Otherwise the icon shows pause and the audio moves on
    /// from the current step.
    /// </summary>
    private async void ButtonNextClicked(object sender, EventArgs args)
    {
        if (App.Help.paso >= App.Help.ListaRosario.Count)
        {
            BotonesPlay();
            App.Help.paso = 0;
        }
        else
        {
            BotonesPausa();
        }
        await AudioService.NextAudioFile(App.Help);
    }

    /// <summary>
    /// Starts playback at the current step through AudioService.PlayAudioFile, so a paused run
    /// continues from the step where it stopped.
    /// </summary>
    public async void Rosario()
    {
        if (App.Help.paso == 1 && AudioService.mediaElement.CurrentState == MediaElementState.Playing)
        {
            App.Help.paso = 1;
        }
        await AudioService.PlayAudioFile(App.Help.paso, App.Help);
    }

    private static void UpdateCanRequestAds()
    {
    }

    /// <summary>
    /// Called when the consent service reports new consent information; the page then updates
    /// whether it can request ads.
    /// </summary>
    private void OnConsentInfoUpdated(object sender, IConsentInformation e)
    {
        UpdateCanRequestAds();
    }

    #region Ad Events

   
    /// <summary>
    /// Shows an app-open ad as soon as it reports loaded, but only when the sender is an
    /// IAppOpenAd.
    /// </summary>
    private void AppOpenAd_OnAdLoaded(object sender, EventArgs e)
    {
        if (sender is IAppOpenAd appOpenAd)
        {
            appOpenAd.Show();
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

    /// <summary>
    /// Called on every OnAppearing, so it always replaces the banner id that the constructor set
    /// from AdMobTemplate.
    /// </summary>
    void SetBannerId()
    {
        AdmobBanner.AdUnitId = "ca-app-pub-0000000000000000/0000000000";
    }
}
