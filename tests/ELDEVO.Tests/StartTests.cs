/*
 * Starts the app and checks the main page inside the shell, the 113-entry step list and the shared
 * player, then sends system-bar insets to the decor view.
 */
using Android.OS;
using AndroidX.Core.View;
using ELDEVO.Services.AudioServices;
using ELDEVO.Views;
using Insets = AndroidX.Core.Graphics.Insets;

namespace ELDEVO.Tests;

public class StartTests
{
    [Fact]
    public async Task StartShowsTheMainPageInTheShellAndInsetsPadTheDecorView()
    {
        var activity = await Phone.Start();

        var main = Assert.IsType<MainPage>(await Phone.Run(() => Phone.Current));
        Assert.IsType<AppShell>(activity.MauiWindow!.Page);
        var labels = await Phone.Run(() => Phone.All<Label>(main).Select(l => l.Text).ToList());
        Assert.Contains(ELDEVO.String.Textos.TextoNovena(), labels);
        Assert.Contains("1.0", labels);
        Assert.True(await Phone.Run(() => Phone.Button("EMPEZAR NUEVO REZO").IsVisible));
        Assert.Equal(113, App.Help.ListaRosario.Count);
        Assert.NotNull(AudioService.mediaElement);

        var decor = activity.Window!.DecorView;
        // A top inset of 63 and a bottom inset of 126 come back as the decor view's padding, so
        // the activity pads its content for the system bars.
        var insets = new WindowInsetsCompat.Builder()
            .SetInsets(WindowInsetsCompat.Type.SystemBars(), Insets.Of(0, 63, 0, 126)).Build();
        await Phone.Run(() => ViewCompat.DispatchApplyWindowInsets(decor, insets));
        Assert.Equal((0, 63, 0, 126), (decor.PaddingLeft, decor.PaddingTop, decor.PaddingRight, decor.PaddingBottom));
    }
}
