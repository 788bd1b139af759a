// Stands in for the app's main (UI) thread: one dedicated thread running a message loop, with its own
// SynchronizationContext, so that work posted to it, and awaits started on it, run there.
using System.Diagnostics;

namespace Android.OS;

public static class MainLooper
{
    private static readonly object Gate = new();
    private static readonly Queue<Action> Ready = new();
    private static readonly PriorityQueue<Action, (long Due, long Seq)> Delayed = new();
    private static readonly List<Exception> Errors = new();
    private static readonly Stopwatch Clock = Stopwatch.StartNew();
    private static long _seq;
    private static bool _busy;
    private static long _lastRunMs;
    private static Thread? _thread;
    private static LooperContext? _context;

    /// <summary>The main thread (started on first use).</summary>
    public static Thread Thread { get { Start(); return _thread!; } }

    /// <summary>The main thread's SynchronizationContext.</summary>
    public static SynchronizationContext Context { get { Start(); return _context!; } }

    public static bool IsCurrent => _thread != null && Thread.CurrentThread == _thread;

    /// <summary>Exceptions thrown by work on the main thread (on a device they would end the app).</summary>
    public static IReadOnlyList<Exception> UnhandledExceptions { get { lock (Gate) return Errors.ToArray(); } }

    public static void Post(Action action) => PostDelayed(TimeSpan.Zero, action);

    public static void PostDelayed(TimeSpan delay, Action action)
    {
        Start();
        lock (Gate)
        {
            if (delay <= TimeSpan.Zero) Ready.Enqueue(action);
            else Delayed.Enqueue(action, (Clock.ElapsedMilliseconds + (long)delay.TotalMilliseconds, _seq++));
            Monitor.PulseAll(Gate);
        }
    }

    /// <summary>Runs the action on the main thread and waits for it (inline when already there).</summary>
    public static void Invoke(Action action)
    {
        if (IsCurrent) { action(); return; }
        Run(action).GetAwaiter().GetResult();
    }

    /// <summary>Runs the work on the main thread; the task ends when it (and what it awaits) is done.</summary>
    public static Task Run(Action action) => RunCore(() => { action(); return Task.FromResult(true); });
    public static Task<T> Run<T>(Func<T> func) => RunCore(() => Task.FromResult(func()));
    public static Task Run(Func<Task> func) => RunCore(async () => { await func(); return true; });
    public static Task<T> Run<T>(Func<Task<T>> func) => RunCore(func);

    private static Task<T> RunCore<T>(Func<Task<T>> func)
    {
        var done = new TaskCompletionSource<T>(TaskCreationOptions.RunContinuationsAsynchronously);
        Post(async () =>
        {
            try { done.TrySetResult(await func()); }
            catch (Exception e) { done.TrySetException(e); }
        });
        return done.Task;
    }

    /// <summary>
    /// Waits until the main thread has had nothing to do for <paramref name="quiet"/> (default 200 ms),
    /// or until <paramref name="timeout"/> (default 10 s). Work delayed further than that is not waited for.
    /// </summary>
    public static async Task WaitIdleAsync(TimeSpan? quiet = null, TimeSpan? timeout = null)
    {
        Start();
        long quietMs = (long)(quiet ?? TimeSpan.FromMilliseconds(200)).TotalMilliseconds;
        long end = Clock.ElapsedMilliseconds + (long)(timeout ?? TimeSpan.FromSeconds(10)).TotalMilliseconds;
        while (Clock.ElapsedMilliseconds < end)
        {
            lock (Gate)
            {
                long now = Clock.ElapsedMilliseconds;
                bool dueSoon = Delayed.TryPeek(out _, out var next) && next.Due <= now + quietMs;
                if (!_busy && Ready.Count == 0 && !dueSoon && now - _lastRunMs >= quietMs)
                    return;
            }
            await Task.Delay(10).ConfigureAwait(false);
        }
    }

    public static void WaitIdle(TimeSpan? quiet = null, TimeSpan? timeout = null)
    {
        if (IsCurrent) throw new InvalidOperationException("WaitIdle cannot be called on the main thread.");
        WaitIdleAsync(quiet, timeout).GetAwaiter().GetResult();
    }

    private static void Start()
    {
        if (_thread != null) return;
        lock (Gate)
        {
            if (_thread != null) return;
            _context = new LooperContext();
            var thread = new Thread(Loop) { Name = "main", IsBackground = true };
            _thread = thread;
            thread.Start();
        }
    }

    private static void Loop()
    {
        SynchronizationContext.SetSynchronizationContext(_context);
        while (true)
        {
            Action action;
            lock (Gate)
            {
                long now = Clock.ElapsedMilliseconds;
                while (Delayed.TryPeek(out var d, out var due) && due.Due <= now)
                {
                    Delayed.Dequeue();
                    Ready.Enqueue(d);
                }
                if (Ready.Count == 0)
                {
                    int wait = Delayed.TryPeek(out _, out var next) ? (int)Math.Max(1, next.Due - now) : Timeout.Infinite;
                    Monitor.Wait(Gate, wait);
                    continue;
                }
                action = Ready.Dequeue();
                _busy = true;
            }
            try
            {
                action();
            }
            catch (Exception e)
            {
                lock (Gate) Errors.Add(e);
                Console.Error.WriteLine($"[main thread] unhandled exception: {e}");
            }
            finally
            {
                // Whatever ran may have replaced the context; the loop's own comes back.
                SynchronizationContext.SetSynchronizationContext(_context);
                lock (Gate)
                {
                    _busy = false;
                    _lastRunMs = Clock.ElapsedMilliseconds;
                }
            }
        }
    }

    private sealed class LooperContext : SynchronizationContext
    {
        public override void Post(SendOrPostCallback d, object? state) => MainLooper.Post(() => d(state));

        public override void Send(SendOrPostCallback d, object? state) => Invoke(() => d(state));

        public override SynchronizationContext CreateCopy() => this;
    }
}
