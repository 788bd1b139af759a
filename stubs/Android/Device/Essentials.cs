// Stands in for what an Android device gives MAUI Essentials: SharedPreferences, the display, the app's
// folders and package files, the app's version, and the device's identity.
using System.Reflection;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace StandIn.Device;

/// <summary>Preferences kept in one JSON file: { sharedName ("" = default): { key: value } }.</summary>
internal sealed class JsonPreferences : IPreferences
{
    private static readonly JsonSerializerOptions Json = new()
    {
        WriteIndented = true,
        NumberHandling = System.Text.Json.Serialization.JsonNumberHandling.AllowNamedFloatingPointLiterals,
    };
    private readonly object _gate = new();
    private readonly string _path;
    private readonly JsonObject _root;

    public JsonPreferences(string path)
    {
        _path = path;
        try { _root = JsonNode.Parse(File.ReadAllText(path)) as JsonObject ?? new JsonObject(); }
        catch (Exception e) when (e is IOException or JsonException) { _root = new JsonObject(); }
    }

    public bool ContainsKey(string key, string? sharedName = null)
    {
        lock (_gate) return Section(sharedName, false)?.ContainsKey(key) == true;
    }

    public void Remove(string key, string? sharedName = null)
    {
        lock (_gate) { if (Section(sharedName, false)?.Remove(key) == true) Save(); }
    }

    public void Clear(string? sharedName = null)
    {
        lock (_gate) { if (_root.Remove(sharedName ?? "")) Save(); }
    }

    public void Set<T>(string key, T value, string? sharedName = null)
    {
        lock (_gate)
        {
            if (value is null) Section(sharedName, false)?.Remove(key);
            else Section(sharedName, true)![key] = JsonSerializer.SerializeToNode(value, Json);
            Save();
        }
    }

    public T Get<T>(string key, T defaultValue, string? sharedName = null)
    {
        lock (_gate)
        {
            if (Section(sharedName, false)?[key] is not { } node) return defaultValue;
            try { return node.Deserialize<T>(Json) ?? defaultValue; }
            catch (Exception e) when (e is JsonException or InvalidOperationException or FormatException) { return defaultValue; }
        }
    }

    private JsonObject? Section(string? sharedName, bool create)
    {
        if (_root[sharedName ?? ""] is JsonObject section) return section;
        if (!create) return null;
        section = new JsonObject();
        _root[sharedName ?? ""] = section;
        return section;
    }

    private void Save()
    {
        var temp = _path + ".tmp";
        File.WriteAllText(temp, _root.ToJsonString(Json));
        File.Move(temp, _path, overwrite: true);
    }
}

internal sealed class PhoneDisplay : IDeviceDisplay
{
    /// <summary>
    /// Only stored; on a device MAUI keeps the screen awake while true.
    /// </summary>
    public bool KeepScreenOn { get; set; }

    /// <summary>
    /// A fixed portrait display here, where MAUI reads the real screen's size, density and
    /// rotation.
    /// </summary>
    public DisplayInfo MainDisplayInfo { get; } =
        new(1080, 2400, 2.625, DisplayOrientation.Portrait, DisplayRotation.Rotation0, 60f);

    /// <summary>
    /// Handlers are dropped, so this never fires, unlike MAUI, which raises it when the display
    /// changes, such as on rotation.
    /// </summary>
    public event EventHandler<DisplayInfoChangedEventArgs>? MainDisplayInfoChanged { add { } remove { } }
}

internal sealed class AppFileSystem(string appDataDirectory) : IFileSystem
{
    public string AppDataDirectory { get; } = appDataDirectory;

    public string CacheDirectory { get; } = Directory.CreateDirectory(Path.Combine(appDataDirectory, "cache")).FullName;

    public Task<Stream> OpenAppPackageFileAsync(string filename) =>
        Task.FromResult<Stream>(File.OpenRead(PackagePath(filename)));

    public Task<bool> AppPackageFileExistsAsync(string filename) => Task.FromResult(File.Exists(PackagePath(filename)));

    // The app's package files are the ones copied next to the app in its output folder.
    private static string PackagePath(string filename) =>
        Path.Combine(AppContext.BaseDirectory, filename.Replace('\\', '/').TrimStart('/'));
}

internal sealed class AssemblyAppInfo : IAppInfo
{
    public AssemblyAppInfo(Assembly app)
    {
        var name = app.GetName();
        PackageName = name.Name ?? "app";
        Name = app.GetCustomAttribute<AssemblyTitleAttribute>()?.Title ?? PackageName;
        var informational = app.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion;
        var version = name.Version ?? new Version(1, 0);
        VersionString = informational?.Split('+')[0] ?? version.ToString(2);
        Version = Version.TryParse(VersionString, out var parsed) ? parsed : version;
        BuildString = version.ToString();
    }

    public string PackageName { get; }
    public string Name { get; }
    public string VersionString { get; }
    public Version Version { get; }
    public string BuildString { get; }
    /// <summary>
    /// Always Light here; MAUI reports the system's current theme.
    /// </summary>
    public AppTheme RequestedTheme => AppTheme.Light;
    public AppPackagingModel PackagingModel => AppPackagingModel.Packaged;
    public LayoutDirection RequestedLayoutDirection => LayoutDirection.LeftToRight;
    /// <summary>
    /// Does nothing here; on Android MAUI opens the app's settings screen.
    /// </summary>
    public void ShowSettingsUI() { }
}

internal sealed class PhoneInfo : IDeviceInfo
{
    /// <summary>
    /// Fixed values, where MAUI reads these from the device.
    /// </summary>
    public string Model => "sdk_gphone64_arm64";
    public string Manufacturer => "Google";
    public string Name => "sdk_gphone64_arm64";
    public string VersionString => "14";
    public Version Version => new(14, 0);
    public DevicePlatform Platform => DevicePlatform.Android;
    public DeviceIdiom Idiom => DeviceIdiom.Phone;
    public DeviceType DeviceType => DeviceType.Virtual;
}
