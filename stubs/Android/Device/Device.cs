// Stands in for the device itself: installs the main thread and the Essentials stand-ins into MAUI
// (through Essentials' own internal SetDefault/SetCurrent/SetCustomImplementation) before an app starts.
using System.Reflection;
using Android.OS;

namespace StandIn.Device;

internal static class Device
{
    private static readonly object Gate = new();
    private static bool _installed;

    /// <summary>Once per process: the main thread, the dispatcher, the display and the device's identity.</summary>
    public static void Install()
    {
        lock (Gate)
        {
            if (_installed) return;
            _installed = true;
            _ = MainLooper.Thread;
            DispatcherProvider.SetCurrent(new LooperDispatcherProvider());
            Call(typeof(MainThread), "SetCustomImplementation",
                new Func<bool>(() => MainLooper.IsCurrent), new Action<Action>(MainLooper.Post));
            Call(typeof(DeviceDisplay), "SetCurrent", new PhoneDisplay());
            Call(typeof(DeviceInfo), "SetCurrent", new PhoneInfo());
        }
    }

    /// <summary>On each app start: the app's identity, its data folder and the preferences kept there.</summary>
    public static void Boot(Assembly app)
    {
        Install();
        var appInfo = new AssemblyAppInfo(app);
        var dataDir = Environment.GetEnvironmentVariable("ELDEVO_DATA_DIR") is { Length: > 0 } fromEnv
            ? fromEnv
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                appInfo.PackageName.ToLowerInvariant());
        dataDir = Directory.CreateDirectory(dataDir).FullName;
        Call(typeof(AppInfo), "SetCurrent", appInfo);
        Call(typeof(FileSystem), "SetCurrent", new AppFileSystem(dataDir));
        Call(typeof(Preferences), "SetDefault", new JsonPreferences(Path.Combine(dataDir, "preferences.json")));
    }

    private static void Call(Type type, string method, params object[] args) =>
        type.GetMethods(BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
            .Single(m => m.Name == method && m.GetParameters().Length == args.Length)
            .Invoke(null, args);
}
