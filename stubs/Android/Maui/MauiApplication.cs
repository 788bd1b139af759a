// Stands in for MAUI's Android MauiApplication: on OnCreate it readies the device, builds the MauiApp
// and resolves the app's IApplication.
using Android.OS;
using Android.Runtime;

namespace Microsoft.Maui;

public abstract class MauiApplication : Android.App.Application, IPlatformApplication
{
    protected MauiApplication(IntPtr handle, JniHandleOwnership ownership) { }

    protected abstract MauiApp CreateMauiApp();

    public IServiceProvider Services { get; private set; } = null!;

    public IApplication Application { get; private set; } = null!;

    public override void OnCreate()
    {
        StandIn.Device.Device.Install();
        MainLooper.Invoke(() =>
        {
            StandIn.Device.Device.Boot(GetType().Assembly);
            var mauiApp = CreateMauiApp();
            Services = mauiApp.Services;
            IPlatformApplication.Current = this;
            Application = Services.GetRequiredService<IApplication>();
            base.OnCreate();
        });
    }
}
