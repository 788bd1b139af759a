// Stands in for Android.App.Application: the process-wide app object, and the main thread's context.
namespace Android.App;

public class Application : Java.Lang.Object
{
    /// <summary>The main thread's SynchronizationContext (work posted to it runs on the main thread).</summary>
    public static SynchronizationContext SynchronizationContext => Android.OS.MainLooper.Context;

    public virtual void OnCreate() { }
}
