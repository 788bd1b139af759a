// The device's part: starts the app (MainApplication, then MainActivity) on the stand-in phone, hands the
// window its system bars, and shows the page on screen as text. Each line read from standard input that
// is the text of a visible button, toolbar item or flyout item taps it, and the page is shown again.
using Android.OS;
using Android.Runtime;
using AndroidX.Core.View;
using ELDEVO;
using Insets = AndroidX.Core.Graphics.Insets;

var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
// The application is created and started before the activity, as on a device, so the app object
// exists when the activity builds its window.
application.OnCreate();
var activity = new MainActivity();
// PerformCreate runs MainActivity.OnCreate on the main thread and waits for it; the null bundle
// means there is no saved state.
activity.PerformCreate(null);

// Status bars take 63 at the top and navigation bars 126 at the bottom. MainActivity's listener
// asks for both types together and takes the largest of each edge, so the decor view's padding
// becomes left 0, top 63, right 0, bottom 126.
var bars = new WindowInsetsCompat.Builder()
    .SetInsets(WindowInsetsCompat.Type.StatusBars(), Insets.Of(0, 63, 0, 0))
    .SetInsets(WindowInsetsCompat.Type.NavigationBars(), Insets.Of(0, 0, 0, 126))
    .Build();
var decor = activity.Window!.DecorView;
// The insets are dispatched on the main thread, where the activity set its listener and where the
// padding is then written.
await MainLooper.Run(() => ViewCompat.DispatchApplyWindowInsets(decor, bars));
Console.WriteLine($"padding: left {decor.PaddingLeft}, top {decor.PaddingTop}, right {decor.PaddingRight}, bottom {decor.PaddingBottom}");

// Counts the activity's alerts already printed, so that each alert is printed by only one Show.
int alertsShown = 0;
await Show();
// The loop ends when standard input ends and ReadLine gives null.
while (Console.ReadLine() is { } line)
{
    Console.WriteLine($"> {line}");
    // Tap runs on the main thread; false means no button, toolbar item or flyout item had that
    // text.
    if (!await MainLooper.Run(() => Tap(line.Trim())))
        Console.WriteLine($"(nothing called \"{line.Trim()}\" to tap)");
    await Show();
}

async Task Show()
{
    // Waits until the main thread has been quiet for 500 ms, or at most 3 s, so that taps and
    // navigation have settled before the screen is read.
    await MainLooper.WaitIdleAsync(TimeSpan.FromMilliseconds(500), TimeSpan.FromSeconds(3));
    Console.Write(await MainLooper.Run(Screen));
}

// The topmost modal page comes first; otherwise it is a Shell's current page, or else the window's
// page itself.
Page? CurrentPage() =>
    activity.MauiWindow?.Navigation.ModalStack.LastOrDefault()
    ?? (activity.MauiWindow?.Page is Shell shell ? shell.CurrentPage : activity.MauiWindow?.Page);

IEnumerable<VisualElement> Visible(Element element)
{
    // An invisible element hides its whole subtree, not just itself.
    if (element is VisualElement { IsVisible: false }) yield break;
    if (element is VisualElement visual) yield return visual;
    // A carousel's children are not walked here; its VisibleViews are added by OnScreen and by
    // Describe instead.
    if (element is CarouselView) yield break; // its page on show is listed with it
    foreach (var child in ((IVisualTreeElement)element).GetVisualChildren().OfType<Element>())
        foreach (var descendant in Visible(child))
            yield return descendant;
}

// What is on screen, with the page each carousel shows.
IEnumerable<VisualElement> OnScreen(Element element) =>
    Visible(element).SelectMany(v => v is CarouselView c ? c.VisibleViews.SelectMany(OnScreen).Prepend(v) : [v]);

// Formatted text wins: its spans are joined. Otherwise it is the plain Text, and "" when that is
// null.
string Text(Label label) => label.FormattedText is { } formatted ? string.Concat(formatted.Spans.Select(s => s.Text)) : label.Text ?? "";

string Screen()
{
    var screen = new System.Text.StringBuilder();
    var page = CurrentPage();
    screen.AppendLine($"== {page?.Title} ({page?.GetType().Name})");
    void Describe(IEnumerable<VisualElement> elements, string indent)
    {
        foreach (var element in elements)
            switch (element)
            {
                // Labels with no text fall through every case and print nothing.
                case Label label when Text(label).Length > 0:
                    screen.AppendLine($"{indent}label: {Text(label)}");
                    break;
                case Button button:
                    screen.AppendLine($"{indent}button: [{button.Text}]{(button.IsEnabled ? "" : " (disabled)")}");
                    break;
                case CarouselView carousel:
                    screen.AppendLine($"{indent}carousel: position {carousel.Position} of {carousel.ItemsSource?.Cast<object>().Count() ?? 0}");
                    Describe(carousel.VisibleViews.SelectMany(Visible), indent + "  ");
                    break;
            }
    }
    Describe(page == null ? [] : Visible(page), "");
    foreach (var item in page?.ToolbarItems ?? [])
        screen.AppendLine($"toolbar: [{item.Text}]{(item.IconImageSource is FileImageSource icon ? $" ({icon.File})" : "")}");
    if (activity.MauiWindow?.Page is Shell flyout)
        screen.AppendLine("flyout: " + string.Join(" ", FlyoutItems(flyout).Select(f => $"[{f.Title}]")));
    // Only the alerts added since the last Show are printed.
    foreach (var alert in activity.Alerts.Skip(alertsShown))
        screen.AppendLine($"alert: {alert.Title}: {alert.Message} [{alert.Accept ?? alert.Cancel}]");
    alertsShown = activity.Alerts.Count;
    return screen.ToString();
}

// Lists every content of every section of each flyout-visible item. A content with no title takes
// its item's title.
IEnumerable<(string Title, ShellItem Item, ShellSection Section, ShellContent Content)> FlyoutItems(Shell shell) =>
    from item in shell.Items
    where Shell.GetFlyoutItemIsVisible(item)
    from section in item.Items
    from content in section.Items
    select (content.Title ?? item.Title, item, section, content);

bool Tap(string text)
{
    var page = CurrentPage();
    // Buttons are tried first, then toolbar items, then flyout items. A button must be enabled and
    // match exactly; OnScreen also reaches buttons inside a carousel's visible page.
    if ((page == null ? [] : OnScreen(page)).OfType<Button>().FirstOrDefault(b => b.Text == text && b.IsEnabled) is { } button)
    {
        ((IButton)button).Clicked();
        return true;
    }
    if (page?.ToolbarItems.FirstOrDefault(t => t.Text == text && t.IsEnabled) is { } toolbarItem)
    {
        ((IMenuItemController)toolbarItem).Activate();
        return true;
    }
    // A flyout entry matches by its own title or by its item's title.
    if (activity.MauiWindow?.Page is Shell shell && FlyoutItems(shell).FirstOrDefault(f => f.Title == text || f.Item.Title == text) is { Item: not null } flyout)
    {
        // The content and section are made current first, so that when the shell's item is
        // switched last it already points at the chosen content.
        flyout.Section.CurrentItem = flyout.Content;
        flyout.Item.CurrentItem = flyout.Section;
        shell.CurrentItem = flyout.Item;
        return true;
    }
    return false;
}
