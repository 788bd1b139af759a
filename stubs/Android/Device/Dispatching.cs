// Stands in for MAUI's Android dispatcher: IDispatcher, its timers and IDispatcherProvider, all on the main looper.
using Android.OS;

namespace StandIn.Device;

internal sealed class LooperDispatcherProvider : IDispatcherProvider
{
    public static readonly LooperDispatcher Dispatcher = new();

    // Like a device, only the looper (main) thread has a dispatcher.
    public IDispatcher? GetForCurrentThread() => MainLooper.IsCurrent ? Dispatcher : null;
}

internal sealed class LooperDispatcher : IDispatcher
{
    public bool IsDispatchRequired => !MainLooper.IsCurrent;

    public bool Dispatch(Action action)
    {
        MainLooper.Post(action);
        // Always true here, whereas MAUI's Android dispatcher returns what Handler.Post returns,
        // which is false when the looper is quitting.
        return true;
    }

    public bool DispatchDelayed(TimeSpan delay, Action action)
    {
        MainLooper.PostDelayed(delay, action);
        return true;
    }

    public IDispatcherTimer CreateTimer() => new LooperTimer();
}

internal sealed class LooperTimer : IDispatcherTimer
{
    private int _generation;

    public TimeSpan Interval { get; set; }
    public bool IsRepeating { get; set; } = true;
    public bool IsRunning { get; private set; }
    public event EventHandler? Tick;

    public void Start()
    {
        if (IsRunning) return;
        IsRunning = true;
        Schedule(++_generation);
    }

    public void Stop()
    {
        IsRunning = false;
        _generation++;
    }

    private void Schedule(int generation) => MainLooper.PostDelayed(Interval, () =>
    {
        if (!IsRunning || generation != _generation) return;
        if (!IsRepeating) IsRunning = false;
        Tick?.Invoke(this, EventArgs.Empty);
        if (IsRunning && generation == _generation) Schedule(generation);
    });
}
