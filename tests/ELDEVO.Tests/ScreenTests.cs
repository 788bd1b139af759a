/*
 * Opens the flyout screens through Phone and checks what each one shows: the stations text at the
 * saved size with its ads set up, the history slides, and the support slides and buttons. It also
 * checks that a text size chosen in settings reaches later pages. TextosTests exercises Textos
 * without the app, switching its static language and restoring it after each test.
 * ScreenSizeExtension is evaluated directly against the display.
 */
using ELDEVO.Helpers;
using ELDEVO.Models;
using ELDEVO.String;
using ELDEVO.ViewModels;
using ELDEVO.Views;
using Microsoft.Extensions.DependencyInjection;
using Plugin.AdMob;
using Plugin.AdMob.Services;

namespace ELDEVO.Tests;

public class ScreenTests
{
    

    [Fact]
    public async Task EstacionesShowsItsTitleAndHymnAtTheTextSizeAndSetsUpItsAds()
    {
        // Size 22 is saved before the activity starts, so the stations page reads it when it is
        // built.
        await Phone.Start(() => Settings.Size = 22);
        object? anuncio = null;
        // The handler is attached before navigating, so an app-open ad that loads during the visit
        // records itself as the sender.
        await Phone.Run(() => IPlatformApplication.Current!.Services.GetRequiredService<IAppOpenAdService>().OnAdLoaded += (s, _) => anuncio = s);

        await Phone.Flyout(AppResources.Estaciones);

        var page = Assert.IsType<Estaciones>(await Phone.Run(() => Phone.Current));
        var (titulo, himno, tamano, unidad) = await Phone.Run(() => (
            page.FindByName<Label>("Titulo").Text, page.FindByName<Label>("Content1").Text,
            page.FindByName<Label>("Content1").FontSize, page.FindByName<BannerAd>("AdmobBanner").AdUnitId));
        Assert.Equal("Estaciones", titulo);
        Assert.Equal(Textos.EstacionesVidalTexto(), himno);
        Assert.Equal(22, tamano);
        Assert.Equal("YOUR_ADMOB_BANNER_AD_UNIT_ID", unidad);
        Assert.IsAssignableFrom<IAppOpenAd>(anuncio);
    }

    [Fact]
    public async Task HistoriaShowsItsThreeSlides()
    {
        await Phone.Start();
        await Phone.Flyout(AppResources.Historia);

        var page = Assert.IsType<Historia>(await Phone.Run(() => Phone.Current));
        // Each slide is reduced to its title, its text and whether it has an image, then compared
        // in order with the expected three.
        var titulos = await Phone.Run(() => Phone.All<CarouselView>(page).Single().ItemsSource.Cast<SlideWithImage>()
            .Select(s => (s.Titulo, s.Description, s.Imagen != null)).ToList());
        Assert.Equal([(AppResources.Historia, Textos.Historia(), true), (AppResources.ComoRezarTitulo, Textos.ComoRezarTexto(), true),
            (AppResources.Promesas, Textos.Promesas(), true)], titulos);
    }

    [Fact]
    public async Task SupportShowsPrivacyAndTermsAndItsButtonsOpenHomeAndSettings()
    {
        await Phone.Start();
        await Phone.Flyout(AppResources.Soporte);

        var slides = await Phone.Run(() => ((SupportVM)Phone.Current.BindingContext).Slides.Select(s => s.Titulo).ToList());
        Assert.Equal([AppResources.Privacidad, AppResources.TerminosUso], slides);
        Assert.Contains(Textos.Privacidad(), await Phone.Run(() => Phone.All<Label>(Phone.Current).Select(l => l.Text).ToList()));

        // Inicio brings up the main page; popping it returns to the support page so that Ajustes
        // can be tapped there.
        await Phone.Tap(AppResources.Inicio);
        await Phone.Until(() => Phone.Current is MainPage);
        await Phone.Run(() => Phone.Shell.Navigation.PopAsync());
        await Phone.Tap(AppResources.Ajustes);
        await Phone.Until(() => Phone.Current is SettingsPage);
    }

    [Fact]
    public async Task ASizeSetInSettingsIsTheSizeOfTheNextEstacionesAndPrayerPage()
    {
        await Phone.Start();
        await Phone.Flyout(AppResources.Ajustes);

        // Two taps take the size from the clean preferences' default to 24, and the sample label
        // shows the new size at once.
        await Phone.Tap("Letra más grande");
        await Phone.Tap("Letra más grande");

        Assert.Equal(24, await Phone.Run(() => Settings.Size));
        Assert.Equal(24, await Phone.Run(() => Phone.Current.FindByName<Label>("Ejemplo").FontSize));
        await Phone.Flyout(AppResources.Estaciones);
        Assert.Equal(24, await Phone.Run(() => Phone.Current.FindByName<Label>("Content1").FontSize));
        await Phone.Flyout(AppResources.Inicio);
        await Phone.Tap("EMPEZAR NUEVO REZO");
        // Every prayer page item carries the saved size in its own FontSize.
        Assert.All(await Phone.Run(() => ((NovenaPageVM)Phone.Current.BindingContext).TextosNovena.ToList()), p => Assert.Equal(24, p.FontSize));
    }

    [Fact]
    public async Task ScreenSizeExpressionsUseTheDisplay()
    {
        await Phone.Start();
        // ProvideValue gets a null provider, so the result depends only on the expression and the
        // display.
        object? Valor(string? expresion) => new ScreenSizeExtension { Expression = expresion! }.ProvideValue(null!);

        // width*0.1 giving 108 puts the display width at 1080, and min(width,height)/2 giving 540
        // makes 1080 the smaller side.
        Assert.Equal(108.0, await Phone.Run(() => Valor("width*0.1")));
        Assert.Equal(540.0, await Phone.Run(() => Valor("min(width,height)/2")));
        // An empty expression yields null, and an unfinished one yields a value equal to 0 instead
        // of throwing.
        Assert.Null(await Phone.Run(() => Valor("")));
        Assert.Equal(0, await Phone.Run(() => Valor("width*")));
    }
}

public class TextosTests : IDisposable
{
    /// <summary>
    /// xUnit disposes each test's instance, so the static language is reset and no test sees
    /// another test's setting.
    /// </summary>
    public void Dispose() => Textos.Idioma = "";

    [Fact]
    public void ALanguageWithItsOwnCaseGetsItAndAnotherFallsBackToSpanish()
    {
        // The text is read first with the default language, to compare the fallbacks against.
        var espanol = Textos.TextoNovena();
        Textos.Idioma = "en-US";
        Assert.Equal("Today is ", Textos.TextoNovena());
        Textos.Idioma = "es-MX";
        Assert.Equal(espanol, Textos.TextoNovena());
    }

    [Fact]
    public void PortugueseIsPtBrForThePrayersAndBothCodesForPrivacy()
    {
        var espanol = Textos.TextoNovena();
        // Prayer texts answer only to pt-BR, while the privacy text answers to both Portuguese
        // codes.
        Textos.Idioma = "pt-BR";
        Assert.Equal("Hoje é ", Textos.TextoNovena());
        Assert.Contains("APP completamente livre", Textos.Privacidad());
        Textos.Idioma = "pt-PT";
        Assert.Equal(espanol, Textos.TextoNovena());
        Assert.Contains("APP completamente livre", Textos.Privacidad());
    }

    [Fact]
    public void TheFooterGivesTheYearsSince2018()
    {
        // The end year follows the clock, so the expected string reads it the same way.
        Assert.Equal($"ValdaVo.com - © 2018 - {DateTime.Now.Year}", Textos.Footer());
    }
}
