/*
 * Drives the app end to end through Phone: it opens Novenas from the flyout and then checks
 * several things. These are the loaded list and its saved font sizes, the first novena's detail,
 * and the note name and JSON the detail saves. The tests also check the HTML document Descargar
 * writes with its alert, and CreateDocument's result for a folder that does not exist.
 */
using System.Text.Json;
using ELDEVO.Helpers;
using ELDEVO.Models;
using ELDEVO.Views;

namespace ELDEVO.Tests;

public class NovenaTests
{
    /// <summary>
    /// The first novena's title; the font-size preference key is "FontSizeNovena_" plus this title.
    /// </summary>
    static string Primera => ELDEVO.String.Textos.Recemos();

    static async Task<NovenaDetail> OpenList(Action? prefs = null)
    {
        await Phone.Start(prefs);
        await Phone.Flyout("Novenas");
        await Phone.Until(() => Phone.Current is NovenaDetail);
        return (NovenaDetail)await Phone.Run(() => Phone.Current);
    }

    static string Texto(Page page, string name) => page.FindByName<Label>(name).Text;

    [Fact]
    public async Task TheListLoadsTheNovenasWithEachSavedSizeAndOpensTheFirstDetail()
    {
        // The size is saved as the text "18" yet read back as the number 18; novenas with no saved
        // key get 24.
        var detalle = await OpenList(() => Preferences.Set("FontSizeNovena_" + Primera, "18"));

        var list = await Phone.Run(() => ((ViewModels.NovenaViewModel)((IShellContentController)Phone.Shell.CurrentItem.CurrentItem.CurrentItem)
            .Page.BindingContext).NovenaList.ToList());
        Assert.Equal(17, list.Count);
        Assert.Equal(18, list[0].FontSize);
        // Distinct keeps first-seen order, so the types must first appear as 1, then 2, then 3.
        Assert.Equal(["1", "2", "3"], list.Select(n => n.Tipo).Distinct());
        Assert.All(list.Skip(1), n => Assert.Equal(24, n.FontSize));
        Assert.Equal(Primera, await Phone.Run(() => Texto(detalle, "Titulo")));
        Assert.Equal(list[0].Oracion1, await Phone.Run(() => Texto(detalle, "Oracion1")));

        // Back from the detail, the list stays on show.
        await await Phone.Run(() => Phone.Shell.Navigation.PopAsync());
        await Phone.Settle(300);
        Assert.IsType<Pages.Novena>(await Phone.Run(() => Phone.Current));
    }

    [Fact]
    public async Task TheLoadedDetailNamesTheNoteAndSavesTheShownTexts()
    {
        var detalle = await OpenList();

        var nota = await Phone.Run(() => Texto(detalle, "NotaFechaLabel"));
        Assert.Matches(@"^\(NOT\)-DOM-\d{8}-\d{6}$", nota);
        using var json = JsonDocument.Parse(File.ReadAllText(await Phone.Run(() => SettingsService.NovenaPath)));
        Assert.Equal(Primera, json.RootElement.GetProperty("Titulo").GetString());
        Assert.Equal(await Phone.Run(() => Texto(detalle, "Oracion2")), json.RootElement.GetProperty("Oracion2").GetString());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public async Task DownloadWritesTheDocumentOfTheShownPrayersAndSaysSo(bool sinSegunda)
    {
        var detalle = await OpenList();
        if (sinSegunda)
            await Phone.Run(() => detalle.FindByName<Label>("Oracion2").Text = "");
        // Counting first lets Single below demand exactly one new alert from the tap.
        var alertas = Phone.Activity!.Alerts.Count;

        await Phone.Tap("Descargar");

        var (nota, oracion1) = await Phone.Run(() => (Texto(detalle, "NotaFechaLabel"), Texto(detalle, "Oracion1")));
        var parrafos = File.ReadAllLines(Path.Combine(Phone.DataDir, nota + ".html")).Where(l => l.StartsWith("<p")).ToList();
        // A blank Oracion2 leaves its paragraph out: two <p> lines instead of three.
        Assert.Equal(sinSegunda ? 2 : 3, parrafos.Count);
        Assert.Equal($"<p style=\"font-size:40px\">{System.Net.WebUtility.HtmlEncode(Primera)}</p>", parrafos[0]);
        Assert.EndsWith($">{System.Net.WebUtility.HtmlEncode(oracion1)}</p>", parrafos[1]);
        var alerta = Phone.Activity.Alerts.Skip(alertas).Single();
        Assert.Equal(("Documento", "Creación exitosa"), (alerta.Title, alerta.Message));
    }

    [Fact]
    public async Task CreateDocumentIsFalseWhereTheFolderCantBeWritten()
    {
        await Phone.Start();
        var modelo = new NovenaModel { Novenas = [new NovenaModelNovena { Titulo = "T", FontSize = 40 }] };

        // The subfolder no-existe is absent, so this write must give false, while the same model
        // under "nota" gives true.
        Assert.False(await Phone.Run(() => new DocumentService().CreateDocument(modelo, "no-existe/nota")));
        Assert.True(await Phone.Run(() => new DocumentService().CreateDocument(modelo, "nota")));
    }
}
