using Android.App;
using Android.Content.PM;
using Android.OS;
using AndroidX.Core.View;
using ELDEVO.Platforms.Android;

namespace ELDEVO;

[Activity(Theme = "@style/Maui.SplashTheme", MainLauncher = true, LaunchMode = LaunchMode.SingleTop)]
public class MainActivity : MauiAppCompatActivity
{
    protected override void OnCreate(Bundle? savedInstanceState)
    {
        base.OnCreate(savedInstanceState);

        // The content is drawn edge to edge, so the decor view is padded by the system bars.
        ViewCompat.SetOnApplyWindowInsetsListener(Window!.DecorView, new InsetsListener(insets =>
        {
            var bars = insets.GetInsets(WindowInsetsCompat.Type.SystemBars());
            Window.DecorView.SetPadding(bars.Left, bars.Top, bars.Right, bars.Bottom);
            return WindowInsetsCompat.Consumed;
        }));
    }
}
