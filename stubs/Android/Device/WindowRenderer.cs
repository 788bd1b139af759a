// Stands in for the parts of MAUI's Android renderers that the app relies on: a bare handler for the
// window and each page (so the window's alert manager subscribes and pages are "platform enabled"),
// carousels that show their current item in VisibleViews, and scroll views whose scrolls complete.
using System.Collections;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Microsoft.Maui.Controls.Internals;

namespace StandIn.Device;

/// <summary>The window scope's services, which also answer the dialogs Controls asks for by key.</summary>
internal sealed class WindowServices(IServiceProvider inner, Func<Page, AlertArguments, Task<bool>> alert)
    : IKeyedServiceProvider
{
    public object? GetService(Type serviceType) => inner.GetService(serviceType);

    /// <summary>
    /// An action sheet answers its Cancel text and a prompt answers null at once, where on a device
    /// both dialogs wait for the user.
    /// </summary>
    public object? GetKeyedService(Type serviceType, object? serviceKey) => serviceKey switch
    {
        "Microsoft.Maui.Controls.DisplayAlert" => alert,
        "Microsoft.Maui.Controls.DisplayActionSheet" => new Func<Page, ActionSheetArguments, Task<string>>((_, a) => Task.FromResult(a.Cancel)),
        "Microsoft.Maui.Controls.DisplayPrompt" => new Func<Page, PromptArguments, Task<string?>>((_, _) => Task.FromResult<string?>(null)),
        _ => (inner as IKeyedServiceProvider)?.GetKeyedService(serviceType, serviceKey),
    };

    public object GetRequiredKeyedService(Type serviceType, object? serviceKey) =>
        GetKeyedService(serviceType, serviceKey) ?? throw new InvalidOperationException($"No keyed service {serviceType} '{serviceKey}'.");
}

/// <summary>A handler with no platform view: it only carries the MauiContext.</summary>
internal sealed class BareHandler(IMauiContext context, object platformView) : IViewHandler
{
    public object? PlatformView { get; } = platformView;
    public IElement? VirtualView { get; private set; }
    public IMauiContext? MauiContext { get; private set; } = context;
    public bool HasContainer { get; set; }
    public object? ContainerView => null;
    IView? IViewHandler.VirtualView => VirtualView as IView;

    public void SetMauiContext(IMauiContext mauiContext) => MauiContext = mauiContext;
    public void SetVirtualView(IElement view) => VirtualView = view;
    /// <summary>
    /// Property updates and commands are ignored; MAUI's handlers map them onto the platform view.
    /// </summary>
    public void UpdateValue(string property) { }
    public void Invoke(string command, object? args = null) { }
    public void DisconnectHandler() => VirtualView = null;
    /// <summary>
    /// Every view measures as zero and arranging does nothing, unlike MAUI's handlers, which
    /// measure and place a platform view.
    /// </summary>
    public Size GetDesiredSize(double widthConstraint, double heightConstraint) => Size.Zero;
    public void PlatformArrange(Rect frame) { }
}

internal static class WindowRenderer
{
    public static void Attach(Window window, IMauiContext context, object activity)
    {
        window.Handler = new BareHandler(context, activity);
        window.DescendantAdded += (_, e) => Added(e.Element, context);
        window.DescendantRemoved += (_, e) => Removed(e.Element);
        foreach (var element in SelfAndDescendants(window))
            Added(element, context);
    }

    /// <summary>Once the window is active: the Shell on show makes the page of its current content.</summary>
    public static void ShowContent(Window window)
    {
        if (window.Page is Shell shell) ShowCurrentContent(shell);
    }

    private static IEnumerable<Element> SelfAndDescendants(Element element) =>
        ((IElementController)element).LogicalChildren.SelectMany(SelfAndDescendants).Prepend(element);

    private static void Added(Element element, IMauiContext context)
    {
        switch (element)
        {
            case Page page:
                page.Handler ??= new BareHandler(context, page);
                if (page is Shell shell)
                {
                    shell.PropertyChanged -= OnShellPartChanged;
                    shell.PropertyChanged += OnShellPartChanged;
                    if (shell.Window?.IsActivated == true) ShowCurrentContent(shell);
                }
                break;
            case ShellItem or ShellSection:
                element.PropertyChanged -= OnShellPartChanged;
                element.PropertyChanged += OnShellPartChanged;
                break;
            case CarouselView carousel:
                CarouselRenderer.Attach(carousel);
                break;
            case ScrollView scroll:
                scroll.ScrollToRequested -= OnScrollToRequested;
                scroll.ScrollToRequested += OnScrollToRequested;
                break;
        }
    }

    private static void Removed(Element element)
    {
        switch (element)
        {
            case Shell or ShellItem or ShellSection:
                element.PropertyChanged -= OnShellPartChanged;
                break;
            case CarouselView carousel:
                CarouselRenderer.Detach(carousel);
                break;
            case ScrollView scroll:
                scroll.ScrollToRequested -= OnScrollToRequested;
                break;
        }
    }

    private static void OnShellPartChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName != nameof(Shell.CurrentItem)) return;
        for (Element? element = sender as Element; element != null; element = element.Parent)
            if (element is Shell shell)
            {
                ShowCurrentContent(shell);
                return;
            }
    }

    // The Shell's renderers make the page of the content on show (ShellContent creates it on request).
    private static void ShowCurrentContent(Shell shell)
    {
        if (shell.CurrentItem?.CurrentItem?.CurrentItem is IShellContentController content)
            content.GetOrCreateContent();
    }

    // The scroll happens at once: the position is set and the request completes.
    private static void OnScrollToRequested(object? sender, ScrollToRequestedEventArgs e)
    {
        var scroll = (ScrollView)sender!;
        var controller = (IScrollViewController)scroll;
        var target = e.Mode == ScrollToMode.Element && e.Element is VisualElement element
            ? controller.GetScrollPositionForElement(element, e.Position)
            : new Point(e.ScrollX, e.ScrollY);
        // The request's Animated flag is ignored: the scroll lands at once, where MAUI's handler
        // may animate it before reporting it finished.
        controller.SetScrolledPosition(Math.Max(0, target.X), Math.Max(0, target.Y));
        controller.SendScrollFinished();
    }
}

/// <summary>Shows a carousel's current item: one view from its template, the single entry of VisibleViews.</summary>
internal sealed class CarouselRenderer
{
    private static readonly ConditionalWeakTable<CarouselView, CarouselRenderer> Attached = new();
    private readonly CarouselView _carousel;
    private INotifyCollectionChanged? _collection;
    private object? _item;
    private DataTemplate? _template;

    private CarouselRenderer(CarouselView carousel) => _carousel = carousel;

    public static void Attach(CarouselView carousel)
    {
        if (Attached.TryGetValue(carousel, out _)) return;
        var renderer = new CarouselRenderer(carousel);
        Attached.Add(carousel, renderer);
        carousel.PropertyChanged += renderer.OnPropertyChanged;
        renderer.Watch();
        renderer.Render();
    }

    public static void Detach(CarouselView carousel)
    {
        if (!Attached.TryGetValue(carousel, out var renderer)) return;
        Attached.Remove(carousel);
        carousel.PropertyChanged -= renderer.OnPropertyChanged;
        if (renderer._collection != null) renderer._collection.CollectionChanged -= renderer.OnCollectionChanged;
    }

    private void OnPropertyChanged(object? sender, PropertyChangedEventArgs e)
    {
        if (e.PropertyName == ItemsView.ItemsSourceProperty.PropertyName) Watch();
        if (e.PropertyName == ItemsView.ItemsSourceProperty.PropertyName
            || e.PropertyName == CarouselView.PositionProperty.PropertyName
            || e.PropertyName == ItemsView.ItemTemplateProperty.PropertyName)
            Render();
        else if (e.PropertyName == CarouselView.CurrentItemProperty.PropertyName && _carousel.CurrentItem != _item)
        {
            // Like the handler: setting CurrentItem moves the carousel to that item.
            int index = Items().IndexOf(_carousel.CurrentItem);
            if (index >= 0) _carousel.Position = index;
        }
    }

    private void OnCollectionChanged(object? sender, NotifyCollectionChangedEventArgs e) => Render();

    private void Watch()
    {
        if (_collection != null) _collection.CollectionChanged -= OnCollectionChanged;
        _collection = _carousel.ItemsSource as INotifyCollectionChanged;
        if (_collection != null) _collection.CollectionChanged += OnCollectionChanged;
    }

    private List<object?> Items() => _carousel.ItemsSource?.Cast<object?>().ToList() ?? new List<object?>();

    private void Render()
    {
        var items = Items();
        var views = _carousel.VisibleViews;
        if (items.Count == 0)
        {
            Clear(views);
            return;
        }
        var item = items[Math.Clamp(_carousel.Position, 0, items.Count - 1)];
        var template = _carousel.ItemTemplate is DataTemplateSelector selector ? selector.SelectTemplate(item, _carousel) : _carousel.ItemTemplate;
        if (views.Count == 1 && Equals(item, _item) && template == _template) return;
        Clear(views);
        var view = template?.CreateContent() as View ?? new Label { Text = item?.ToString() };
        view.BindingContext = item;
        _item = item;
        _template = template;
        _carousel.AddLogicalChild(view);
        views.Add(view);
        if (!Equals(_carousel.CurrentItem, item)) _carousel.CurrentItem = item;
    }

    private void Clear(IList<View> views)
    {
        foreach (var old in views.ToList()) _carousel.RemoveLogicalChild(old);
        views.Clear();
        _item = null;
        _template = null;
    }
}
