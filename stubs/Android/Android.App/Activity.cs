// Stands in for Android.App.Activity: a screen with a Window; the device calls PerformCreate to start it.
namespace Android.App;

public class Activity : Java.Lang.Object
{
    public Android.Views.Window? Window { get; protected set; }

    protected virtual void OnCreate(Android.OS.Bundle? savedInstanceState) { }

    /// <summary>What the system does to start the activity: runs OnCreate on the main thread.</summary>
    public void PerformCreate(Android.OS.Bundle? savedInstanceState)
    {
        Android.OS.MainLooper.Invoke(() => OnCreate(savedInstanceState));
    }
}
