/*
 * Drives the prayer screen from start to finish through Phone. Each test starts the app, opens the
 * prayer from the main page, and checks that four things change together: the shared step
 * App.Help.paso, the carousel position, the saved Settings.Paso and the static media player. The
 * toolbar items "play", "siguiente" and "anterior" are activated directly. Phone.Until waits for
 * changes that arrive only after a clip loads or ends. Tests run one at a time, because every
 * start resets that shared static state.
 */
using System.Reflection;
using CommunityToolkit.Maui.Core.Primitives;
using CommunityToolkit.Maui.Views;
using ELDEVO.Helpers;
using ELDEVO.Models;
using ELDEVO.Services.AudioServices;
using ELDEVO.Templates;
using ELDEVO.ViewModels;
using ELDEVO.Views;

namespace ELDEVO.Tests;

public class PrayerTests
{
    /// <summary>
    /// Single fails the test if the current page holds no carousel or more than one.
    /// </summary>
    static CarouselView Carousel => Phone.All<CarouselView>(Phone.Current).Single();

    /// <summary>
    /// File name of the play item's icon, which the tests expect to be "vplay" while paused and
    /// "vpause" while playing.
    /// </summary>
    static string Icon => ((FileImageSource)Phone.Current.ToolbarItems.Single(t => t.Text == "play").IconImageSource).File;

    /// <summary>
    /// The media element is static and outlives each Phone.Start, which pauses it only on a fresh
    /// start.
    /// </summary>
    static MediaElement Player => AudioService.mediaElement!;

    /// <summary>
    /// Fresh start on clean preferences, then the new-prayer button; fails unless the prayer page
    /// is showing.
    /// </summary>
    static async Task<Novena> StartPrayer()
    {
        await Phone.Start();
        await Phone.Tap("EMPEZAR NUEVO REZO");
        return Assert.IsType<Novena>(await Phone.Run(() => Phone.Current));
    }

    [Fact]
    public async Task NewPrayerOpensStepOneOnTheFirstPageWithEachPageDrawnByItsTemplate()
    {
        var page = await StartPrayer();

        Assert.Equal(1, App.Help.paso);
        Assert.Equal(0, await Phone.Run(() => Carousel.Position));
        var (tipos, secciones) = await Phone.Run(() =>
        {
            var selector = (TemplateSelector)Carousel.ItemTemplate;
            var paginas = ((NovenaPageVM)page.BindingContext).TextosNovena;
            // Each page's template has a section of its own kind.
            var nombres = paginas.Select(p => ((View)selector.SelectTemplate(p, Carousel).CreateContent())
                .FindByName(p.Tipo == "1" ? "BendicionInicial" : p.Tipo == "2" ? "TeAdoramos" : "Virgen") != null);
            return (string.Concat(paginas.Select(p => p.Tipo)), nombres.ToList());
        });
        // Seventeen pages: one of type 1, fifteen of type 2 and one of type 3, in that order.
        Assert.Equal("1" + new string('2', 15) + "3", tipos);
        Assert.All(secciones, Assert.True);
        // Position 2 is the third page; with the type 1 page at 0, it carries the second station's
        // label.
        Assert.Contains("Estación 2", await Phone.Run(() => { Carousel.Position = 2; return Phone.All<Label>(Carousel).Select(l => l.Text).ToList(); }));
    }

    [Fact]
    public async Task ContinueOpensTheSavedStepsPage()
    {
        // The callback runs after MainApplication is created and before MainActivity, so the main
        // page reads step 40 as already saved.
        await Phone.Start(() => Settings.Paso = 40);
        Assert.True(await Phone.Run(() => Phone.Button("CONTINUAR REZO EMPEZADO").IsVisible));

        await Phone.Tap("CONTINUAR REZO EMPEZADO");

        Assert.IsType<Novena>(await Phone.Run(() => Phone.Current));
        Assert.Equal(40, App.Help.paso);
        // Position is the page number less one: step 4 (page 1) sits at 0 and step 5 (page 2) at
        // 1, so step 40 sits on page 7.
        Assert.Equal(6, await Phone.Run(() => Carousel.Position));
    }

    [Fact]
    public async Task PlayThenPauseFromTheToolbar()
    {
        await StartPrayer();

        await Phone.Toolbar("play");
        await Phone.Until(() => Player.CurrentState == MediaElementState.Playing);
        // Step 1 maps to inicio1.mp3, just as step 4 maps to inicio4.mp3 further on.
        Assert.Equal("inicio1.mp3", ((ResourceMediaSource)Player.Source!).Path);
        Assert.Equal("vpause", await Phone.Run(() => Icon));

        await Phone.Toolbar("play");
        await Phone.Until(() => Player.CurrentState == MediaElementState.Paused);
        Assert.Equal("vplay", await Phone.Run(() => Icon));
        // Pausing leaves the step where it was.
        Assert.Equal(1, App.Help.paso);
    }

    [Fact]
    public async Task NextAndPreviousMoveTheStepAndTheCarousel()
    {
        await StartPrayer();
        // Step 4 is the last step on page 1, so the next step is the first one that changes the
        // page.
        await Phone.Run(() => App.Help.paso = 4);

        await Phone.Toolbar("siguiente");
        await Phone.Until(() => App.Help.paso == 5 && Carousel.Position == 1);
        // The clip path can change after the step does, so it is awaited on its own.
        await Phone.Until(() => ((ResourceMediaSource)Player.Source!).Path == "estacion01_1.mp3");

        await Phone.Toolbar("anterior");
        await Phone.Until(() => App.Help.paso == 4 && Carousel.Position == 0);
        // Going back also plays the earlier step's clip, so the player is paused before the checks
        // that follow.
        await Phone.Until(() => ((ResourceMediaSource)Player.Source!).Path == "inicio4.mp3" && Player.CurrentState == MediaElementState.Playing);
        await Phone.Run(() => Player.Pause());

        // At step 1, anterior neither moves the step nor starts the player, and the icon stays on
        // play.
        await Phone.Run(() => App.Help.paso = 1);
        await Phone.Toolbar("anterior");
        Assert.Equal(1, App.Help.paso);
        Assert.Equal(MediaElementState.Paused, Player.CurrentState);
        Assert.Equal("vplay", await Phone.Run(() => Icon));
    }

    [Fact]
    public async Task AClipsEndPlaysTheNextStepAndTheLastGoesBackToStepOne()
    {
        await StartPrayer();
        // Step 112 is one before the last step; when its clip ends, the step moves to 113, shown
        // at position 16.
        await Phone.Run(() => App.Help.paso = 112);

        await Phone.Toolbar("play");
        await Phone.Until(() => App.Help.paso == 113 && Player.CurrentState == MediaElementState.Playing);
        Assert.Equal(16, await Phone.Run(() => Carousel.Position));
        // When step 113's clip ends, the step wraps to 1 and the carousel returns to the first
        // page. After a 1.5 s wait, playback has not restarted, and the wrapped step has been
        // saved.
        await Phone.Until(() => App.Help.paso == 1);
        await Phone.Until(() => Carousel.Position == 0);
        await Task.Delay(1500);
        Assert.NotEqual(MediaElementState.Playing, Player.CurrentState);
        Assert.Equal(1, App.Help.paso);
        Assert.Equal(1, Settings.Paso);
    }

    [Fact]
    public async Task TheStepSurvivesARestart()
    {
        await StartPrayer();
        await Phone.Toolbar("siguiente");
        await Phone.Until(() => App.Help.paso == 2);
        await Phone.Run(() => Player.Pause());

        // A restart keeps preferences.json, so the step saved by siguiente is read back and the
        // continue button shows.
        await Phone.Start(restart: true);

        Assert.Equal(2, await Phone.Run(() => Settings.Paso));
        Assert.True(await Phone.Run(() => Phone.Button("CONTINUAR REZO EMPEZADO").IsVisible));
    }

    [Fact]
    public async Task EachTemplatesSectionsAreFoundByName()
    {
        var page = await StartPrayer();
        // Label names each template type must contain, keyed by the page's Tipo.
        var secciones = new Dictionary<string, string[]>
        {
            ["1"] = ["BendicionInicial", "AlmaDeCristo", "Contricion"],
            ["2"] = ["TextoEncabezadoEstacion", "TeAdoramos", "TituloEvangelio", "Reflexion", "PadreNuestro", "AveMaria", "Peque"],
            ["3"] = ["Titulo", "Virgen", "Fin"],
        };
        foreach (var (tipo, nombres) in secciones)
        {
            var encontrados = await Phone.Run(() =>
            {
                var item = ((NovenaPageVM)page.BindingContext).TextosNovena.First(p => p.Tipo == tipo);
                // Each template's content is a ScrollView wrapping a VerticalStackLayout that
                // holds the named labels; a different layout fails the cast.
                var scroll = (ScrollView)((TemplateSelector)Carousel.ItemTemplate).SelectTemplate(item, Carousel).CreateContent();
                var stack = (VerticalStackLayout)scroll.Content;
                return nombres.Select(n => stack.FindByName<Label>(n)).ToList();
            });
            Assert.All(encontrados, Assert.NotNull);
        }
    }

    [Fact]
    public async Task ARezoFromTheDataFileIsTheClosingPage()
    {
        await Phone.Start();
        // A Novena built directly with 0 fills its pages later, so the test waits until the last
        // page carries its title from the data file.
        var page = await Phone.Run(() => new Novena(0));
        await Phone.Until(() => ((NovenaPageVM)page.BindingContext).TextosNovena[^1].Titulo == "Antes de empezar");
        var cierre = ((NovenaPageVM)page.BindingContext).TextosNovena[^1];
        Assert.Equal("3", cierre.Tipo);
        Assert.False(string.IsNullOrEmpty(cierre.Oracion3));
        Assert.Equal(17, ((NovenaPageVM)page.BindingContext).TextosNovena.Count);
    }

    /// <summary>
    /// Step-to-page table: step 4 is on page 1 and step 5 starts page 2; step 109 is on page 16;
    /// steps 110 through 114 are on page 17; step 115 wraps back to page 1.
    /// </summary>
    [Theory]
    [InlineData(4, 1)]
    [InlineData(5, 2)]
    [InlineData(109, 16)]
    [InlineData(110, 17)]
    [InlineData(114, 17)]
    [InlineData(115, 1)]
    public async Task AStepsPageNumber(int paso, int pagina)
    {
        var page = await StartPrayer();
        // CalcularPagina is private and returns Task<int>, so it is reached by reflection and its
        // task is awaited.
        var calcular = typeof(Novena).GetMethod("CalcularPagina", BindingFlags.NonPublic | BindingFlags.Instance)!;
        Assert.Equal(pagina, await (Task<int>)calcular.Invoke(page, [paso])!);
    }

    [Fact]
    public async Task PlayingStepZeroOnlyStopsAndPreviousAtStepZeroDoesNothing()
    {
        await StartPrayer();
        await Phone.Toolbar("play");
        await Phone.Until(() => Player.CurrentState == MediaElementState.Playing);

        await Phone.Run(() => AudioService.PlayAudioFile(0, App.Help));
        Assert.Equal(MediaElementState.Playing, Player.CurrentState);
        await Phone.Run(() => Player.Pause());
        // Step 0 loads no clip: the source stays inicio1.mp3, and a paused player stays paused.
        await Phone.Run(() => AudioService.PlayAudioFile(0, App.Help));
        Assert.Equal(MediaElementState.Paused, Player.CurrentState);
        Assert.Equal("inicio1.mp3", ((ResourceMediaSource)Player.Source!).Path);

        await Phone.Run(() => App.Help.paso = 0);
        // At step 0, PreviousAudioFile leaves the step at 0 and the player paused.
        await Phone.Run(() => AudioService.PreviousAudioFile(App.Help));
        Assert.Equal(0, App.Help.paso);
        Assert.Equal(MediaElementState.Paused, Player.CurrentState);
    }
}
