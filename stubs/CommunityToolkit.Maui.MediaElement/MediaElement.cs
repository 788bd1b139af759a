// Stand-in for the CommunityToolkit.Maui.MediaElement package (not served here): MediaElement.
// A plain player in place of the device's: Play makes the clip run for a short fixed time,
// after which it ends by itself on the element's dispatcher (state Stopped, then MediaEnded).
// Pause stops the clip from ending; a generation counter drops the end of an earlier Play.
using CommunityToolkit.Maui.Core.Primitives;

namespace CommunityToolkit.Maui.Views;

public class MediaElement : View
{
    const int ClipMilliseconds = 1000;

    int generation;

    public static readonly BindableProperty ShouldAutoPlayProperty =
        BindableProperty.Create(nameof(ShouldAutoPlay), typeof(bool), typeof(MediaElement), false);

    public static readonly BindableProperty SourceProperty =
        BindableProperty.Create(nameof(Source), typeof(MediaSource), typeof(MediaElement), null,
            propertyChanged: (b, _, n) => ((MediaElement)b).OnSourceChanged((MediaSource?)n));

    public bool ShouldAutoPlay
    {
        get => (bool)GetValue(ShouldAutoPlayProperty);
        set => SetValue(ShouldAutoPlayProperty, value);
    }

    public MediaSource? Source
    {
        get => (MediaSource?)GetValue(SourceProperty);
        set => SetValue(SourceProperty, value);
    }

    public MediaElementState CurrentState { get; private set; } = MediaElementState.None;

    public event EventHandler? MediaEnded;

    public void Play()
    {
        int mine = ++generation;
        CurrentState = MediaElementState.Playing;
        Dispatcher.DispatchDelayed(TimeSpan.FromMilliseconds(ClipMilliseconds), () =>
        {
            if (mine != generation || CurrentState != MediaElementState.Playing)
                return;
            CurrentState = MediaElementState.Stopped;
            MediaEnded?.Invoke(this, EventArgs.Empty);
        });
    }

    public void Pause()
    {
        generation++;
        CurrentState = MediaElementState.Paused;
    }

    void OnSourceChanged(MediaSource? source)
    {
        if (source is not null && ShouldAutoPlay)
            Play();
    }
}
