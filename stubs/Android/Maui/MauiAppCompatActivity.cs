// Stands in for MAUI's Android MauiAppCompatActivity: OnCreate makes the app's Window, brings it to life
// and does what MAUI's Android layer does for the app without drawing anything: alerts reach the
// device (recorded in Alerts), carousels fill VisibleViews, and scroll requests complete.
using Android.OS;
using Microsoft.Maui.Controls.Internals;
using Controls = Microsoft.Maui.Controls;

namespace Microsoft.Maui;

public class MauiAppCompatActivity : Android.App.Activity
{
    /// <summary>The app's window, made in OnCreate.</summary>
    public Controls.Window? MauiWindow { get; private set; }

    /// <summary>Every alert the app raised, in order. Each is answered at once.</summary>
    public List<AlertArguments> Alerts { get; } = new();

    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);
        Window = new Android.Views.Window();
        var app = IPlatformApplication.Current ?? throw new InvalidOperationException("The MauiApplication has not been created.");
        var scope = app.Services.CreateScope();
        var context = new MauiContext(new StandIn.Device.WindowServices(scope.ServiceProvider, OnAlert));
        var window = (Controls.Window)app.Application.CreateWindow(new ActivationState(context));
        MauiWindow = window;
        StandIn.Device.WindowRenderer.Attach(window, context, this);
        ((IWindow)window).Created();
        ((IWindow)window).Activated();
        StandIn.Device.WindowRenderer.ShowContent(window);
    }

    private Task<bool> OnAlert(Controls.Page page, AlertArguments alert)
    {
        Alerts.Add(alert);
        return Task.FromResult(alert.Accept != null);
    }
}
