using Android.OS;
using Android.Runtime;
using CommunityToolkit.Maui.Core.Primitives;
using ELDEVO.Services.AudioServices;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ELDEVO.Tests;

/// <summary>
/// Starts the app the way the example does: MainApplication, then MainActivity, on the stand-in
/// phone, with its data in a folder of its own.
/// </summary>
static class Phone
{
    public static readonly string DataDir = Path.Combine(Path.GetTempPath(), "eldevo-tests-" + Environment.ProcessId);

    static Phone()
    {
        Directory.CreateDirectory(DataDir);
        Environment.SetEnvironmentVariable("ELDEVO_DATA_DIR", DataDir);
    }

    public static MainActivity? Activity { get; private set; }

    /// <summary>
    /// A fresh start; <paramref name="prefs"/> runs first, on a clean set of preferences (none for a restart).
    /// </summary>
    public static async Task<MainActivity> Start(Action? prefs = null, bool restart = false)
    {
        // The earlier start's window closes, as its activity is destroyed.
        if (Activity?.MauiWindow is IWindow anterior)
            await MainLooper.Run(anterior.Destroying);
        if (!restart)
        {
            await MainLooper.Run(() =>
            {
                // The process keeps the player and the step of an earlier start.
                if (AudioService.mediaElement?.CurrentState == MediaElementState.Playing)
                    AudioService.mediaElement.Pause();
                App.Help.paso = 0;
            });
            File.Delete(Path.Combine(DataDir, "preferences.json"));
        }
        new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer).OnCreate();
        if (prefs != null)
            await MainLooper.Run(prefs);
        Activity = new MainActivity();
        Activity.PerformCreate(null);
        await Settle();
        return Activity;
    }

    public static Task Settle(int ms = 100) => MainLooper.WaitIdleAsync(TimeSpan.FromMilliseconds(ms), TimeSpan.FromSeconds(3));

    public static Task<T> Run<T>(Func<T> func) => MainLooper.Run(func);

    public static Task Run(Action action) => MainLooper.Run(action);

    public static Shell Shell => (Shell)Activity!.MauiWindow!.Page!;

    public static Page Current => Shell.CurrentPage;

    /// <summary>
    /// Waits until the condition, read on the main thread, holds.
    /// </summary>
    public static async Task Until(Func<bool> condition, int seconds = 10)
    {
        var end = DateTime.UtcNow.AddSeconds(seconds);
        while (!await Run(condition))
        {
            Assert.True(DateTime.UtcNow < end, "timed out");
            await Task.Delay(20);
        }
    }

    public static IEnumerable<T> All<T>(Element element) => element.GetVisualTreeDescendants().OfType<T>();

    public static Button Button(string text) => All<Button>(Current).Single(b => b.Text == text);

    public static async Task Tap(string text)
    {
        await Run(() =>
        {
            var button = Button(text);
            if (button.Command != null) button.Command.Execute(button.CommandParameter);
            else ((IButton)button).Clicked();
        });
        await Settle();
    }

    public static async Task Toolbar(string text)
    {
        await Run(() => ((IMenuItemController)Current.ToolbarItems.Single(t => t.Text == text)).Activate());
        await Settle();
    }

    public static async Task Flyout(string title)
    {
        await Run(() => Shell.CurrentItem = Shell.Items.Single(i => i.Title == title));
        await Settle();
    }
}
