/*
 * Page that lists novenas from NovenaViewModel in a CollectionView built in code, and opens the
 * first novena's detail. Each item shows its title, prayers and first image. Only Oracion2 and
 * Oracion4 to Oracion8 follow the item's FontSize. On appearing, the page asks the API for needs,
 * and if there are any it may open the detail itself, guarded by the view model's DetalleMostrado
 * flag.
 */
using ELDEVO.Models;
using ELDEVO.ViewModels;
using ELDEVO.APIs;
using ELDEVO.Extraconfig;

namespace ELDEVO.Pages;

public partial class Novena : ContentPage
{
    public Novena()
    {
        InitializeComponent();
        // The view model starts loading in its constructor, so items reach NovenaList after the
        // page is built.
        BindingContext = new NovenaViewModel();
    }

    private void InitializeComponent()
    {
        var novenaView = new CollectionView
        {
            ItemTemplate = new DataTemplate(() =>
            {
                var layout = new VerticalStackLayout();
                layout.Children.Add(CreateLabel(nameof(NovenaModelNovena.Titulo), false));
                layout.Children.Add(CreateLabel(nameof(NovenaModelNovena.Oracion1), false));
                layout.Children.Add(CreateLabel(nameof(NovenaModelNovena.Oracion2), true));

                var imagen = new Image();
                imagen.SetBinding(Image.SourceProperty, nameof(NovenaModelNovena.Imagen1));
                layout.Children.Add(imagen);

                layout.Children.Add(CreateLabel(nameof(NovenaModelNovena.Oracion3), false));
                layout.Children.Add(CreateLabel(nameof(NovenaModelNovena.Oracion4), true));
                layout.Children.Add(CreateLabel(nameof(NovenaModelNovena.Oracion5), true));
                layout.Children.Add(CreateLabel(nameof(NovenaModelNovena.Oracion6), true));
                layout.Children.Add(CreateLabel(nameof(NovenaModelNovena.Oracion7), true));
                layout.Children.Add(CreateLabel(nameof(NovenaModelNovena.Oracion8), true));
                return layout;
            })
        };
        novenaView.SetBinding(ItemsView.ItemsSourceProperty, nameof(NovenaViewModel.NovenaList));
        Content = novenaView;
    }

    /// <summary>
    /// Labels that are not bound to FontSize keep the default size.
    /// </summary>
    private static Label CreateLabel(string textPath, bool bindFontSize)
    {
        var label = new Label();
        label.SetBinding(Label.TextProperty, textPath);
        if (bindFontSize)
        {
            label.SetBinding(Label.FontSizeProperty, nameof(NovenaModelNovena.FontSize));
        }
        return label;
    }

    private async void ImageButton_Clicked(object sender, EventArgs e)
    {
        try
        {
            // The property pattern checks both the context type and a non-empty list before
            // indexing [0].
            if (BindingContext is NovenaViewModel { NovenaList.Count: > 0 } vm)
            {
                await NavigationHelper.NavigateToNovenaDetail(
                    vm.NovenaList[0].Titulo, vm.NovenaList[0].Oracion1, vm.NovenaList[0].Oracion2, vm.NovenaList[0].Imagen1, vm.NovenaList);
            }
        }
        catch { }
    }

    // Método para asegurar que se carguen las características cuando se muestra la página
    protected override async void OnAppearing()
    {
        try
        {
            base.OnAppearing();

            // Forzar carga de características si es necesario
            using var apiClient = new NuevoRalrarixApi();
            apiClient.Init(null);
            // The result only gates navigation: when it has no entries the page returns without
            // opening a detail.
            var necesidades = await apiClient.Necesidades();

            // Si no hay necesidades, no mostrar nada
            if (necesidades.Count <= 0)
            {
                return;
            }
            // The first novena's detail is opened once, here or by the view model, so coming back
            // to this page stays on the list.
            if (BindingContext is NovenaViewModel viewModel)
            {
                // Si hay novenas cargadas, mostrar la primera
                if (viewModel.NovenaList.Count > 0 && !viewModel.DetalleMostrado)
                {
                    // The flag is set before the await, so later appearances of the page skip this
                    // navigation.
                    viewModel.DetalleMostrado = true;
                    // Llamar directamente al método de navegación
                    await NavigationHelper.NavigateToNovenaDetail(
                        viewModel.NovenaList[0].Titulo,
                        viewModel.NovenaList[0].Oracion1,
                        viewModel.NovenaList[0].Oracion2,
                        viewModel.NovenaList[0].Imagen1,
                        viewModel.NovenaList);
                }
            }
        
        }
        catch { }
    }
}
